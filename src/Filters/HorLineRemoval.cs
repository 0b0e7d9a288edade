/*
 * Holds the limits for removing horizontal lines, options for repairing characters, and the
 * measurement unit. Values are saved as children after the base element and loaded from the
 * HorLineRemoval child of the node passed in. A round trip therefore works only when the caller
 * hands LoadFromXml the parent of the element SaveToXml returned.
 */
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class HorLineRemoval : BaseFilter
    {
        public HorLineRemoval()
        {
            // Defaults for a new object only; LoadFromXml assigns every property again, so after a
            // load they hold what the loaders return.
            this.MinLength = 200;
            this.MaxHeight = 20;
            this.MaxGap = 2;
            this.EdgeCleanFactor = 2;
            // Character repair is off by default, while the repair limits below still get values.
            this.RepairChars = false;
            this.RepairMaxWidth = 40;
            this.RepairMinHeight = 4;
            this.Unit = MeasurementUnits.Pixels;
        }

        public int MinLength { get; set; }

        public int MaxHeight { get; set; }

        public int MaxGap { get; set; }

        public int EdgeCleanFactor { get; set; }

        public bool RepairChars { get; set; }

        public int RepairMaxWidth { get; set; }

        public int RepairMinHeight { get; set; }

        public MeasurementUnits Unit { get; set; }

        public override System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("MinLength");
            e.InnerText = this.MinLength.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MaxHeight");
            e.InnerText = this.MaxHeight.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MaxGap");
            e.InnerText = this.MaxGap.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("EdgeCleanFactor");
            e.InnerText = this.EdgeCleanFactor.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("RepairChars");
            e.InnerText = this.RepairChars.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("RepairMaxWidth");
            e.InnerText = this.RepairMaxWidth.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("RepairMinHeight");
            e.InnerText = this.RepairMinHeight.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("Unit");
            // Written as its integer and cast back on load; any integer casts to MeasurementUnits,
            // so an unknown number loads as an unnamed enum value.
            e.InnerText = ((int)this.Unit).ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // Looks up the HorLineRemoval child by fixed name; if it is absent, node is null and
            // that null is what every loader call receives.
            XmlNode node = xn.SelectSingleNode("HorLineRemoval");
            // IsEnabled is read from the child, the same element the base SaveToXml wrote it into.
            base.LoadFromXml(node, optional);
            this.MinLength = MelbeTor.SettingsLoader.LoadInteger(node, "MinLength", optional);
            this.MaxHeight = MelbeTor.SettingsLoader.LoadInteger(node, "MaxHeight", optional);
            this.MaxGap = MelbeTor.SettingsLoader.LoadInteger(node, "MaxGap", optional);
            this.EdgeCleanFactor = MelbeTor.SettingsLoader.LoadInteger(node, "EdgeCleanFactor", optional);
            this.RepairChars = MelbeTor.SettingsLoader.LoadBoolean(node, "RepairChars", optional);
            this.RepairMaxWidth = MelbeTor.SettingsLoader.LoadInteger(node, "RepairMaxWidth", optional);
            this.RepairMinHeight = MelbeTor.SettingsLoader.LoadInteger(node, "RepairMinHeight", optional);
            this.Unit = (MeasurementUnits)MelbeTor.SettingsLoader.LoadInteger(node, "Unit", optional);
            return this;
        }
    }
}
