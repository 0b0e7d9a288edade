/*
 * Despeckle filter settings with only the inherited IsEnabled flag; loading differs from the base
 * only in first selecting the Despeckle child of the given node.
 */
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable]
    public class Despeckle : BaseFilter
    {
        public Despeckle()
        {
        }

        public override XmlElement SaveToXml(XmlDocument xml)
        {
            return base.SaveToXml(xml);
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            base.LoadFromXml(xn.SelectSingleNode("Despeckle"), optional);
            return this;
        }
    }
}
