/*
 * Holds the streak removal filter's maximum width and measurement unit, saved after the base
 * element and loaded from the StreakRemoval child of the given node.
 */
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class StreakRemoval : BaseFilter
    {
        public StreakRemoval()
        {
            // Default for a new object only; LoadFromXml overwrites both values with what the
            // loaders return.
            this.MaxWidth = 1;
            this.Unit = MeasurementUnits.Pixels;
        }

        public int MaxWidth { get; set; }

        public MeasurementUnits Unit { get; set; }

        public override System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("MaxWidth");
            e.InnerText = this.MaxWidth.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("Unit");
            e.InnerText = ((int)this.Unit).ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // Looks up the StreakRemoval child by fixed name; if it is absent, node is null and
            // each loader receives null.
            XmlNode node = xn.SelectSingleNode("StreakRemoval");
            base.LoadFromXml(node, optional);
            this.MaxWidth = MelbeTor.SettingsLoader.LoadInteger(node, "MaxWidth", optional);
            this.Unit = (MeasurementUnits)MelbeTor.SettingsLoader.LoadInteger(node, "Unit", optional);
            return this;
        }
    }
}
