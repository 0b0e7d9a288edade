/*
 * Deskew filter settings with only the inherited IsEnabled flag; loading differs from the base
 * only in first selecting the Deskew child of the given node.
 */
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class Deskew : BaseFilter
    {
        public Deskew()
        {
        }

        public override XmlElement SaveToXml(XmlDocument xml)
        {
            return base.SaveToXml(xml);
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            base.LoadFromXml(xn.SelectSingleNode("Deskew"), optional);
            return this;
        }
    }
}
