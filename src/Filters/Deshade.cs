/*
 * Holds the deshade filter's size limits, adjust values and measurement unit. SaveToXml extends
 * the base element, named after the runtime type, with one child per value. LoadFromXml finds the
 * Deshade child of the node it is given and reads the base flag and each value from that child.
 */
using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable]
    public class Deshade : BaseFilter
    {
        public Deshade()
        {
            // Defaults for a new object only; LoadFromXml assigns every property, so after a load
            // they hold whatever SettingsLoader returns for each element.
            this.MinWidth = 50;
            this.MinHeight = 20;
            this.MaxSpeckleWidth = 12;
            this.MaxSpeckleHeight = 12;
            this.HorizontalAdjust = 1;
            this.VerticalAdjust = 1;
            this.Unit = MeasurementUnits.Pixels;
        }

        public int MinWidth { get; set; }

        public int MinHeight { get; set; }

        public int MaxSpeckleWidth { get; set; }

        public int MaxSpeckleHeight { get; set; }

        public int HorizontalAdjust { get; set; }

        public int VerticalAdjust { get; set; }

        public MeasurementUnits Unit { get; set; }

        public override System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("MinWidth");
            e.InnerText = this.MinWidth.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MinHeight");
            e.InnerText = this.MinHeight.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MaxSpeckleWidth");
            e.InnerText = this.MaxSpeckleWidth.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MaxSpeckleHeight");
            e.InnerText = this.MaxSpeckleHeight.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("HorizontalAdjust");
            e.InnerText = this.HorizontalAdjust.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("VerticalAdjust");
            e.InnerText = this.VerticalAdjust.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("Unit");
            // Written as its integer; loading casts it back, and any integer casts to
            // MeasurementUnits, so an unknown number loads as an unnamed enum value.
            e.InnerText = ((int)this.Unit).ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // Looks up the Deshade child by fixed name, so xn here is the parent of the element
            // SaveToXml produced; if that child is absent, node is null and every loader call
            // receives null.
            XmlNode node = xn.SelectSingleNode("Deshade");
            // IsEnabled is read from the same child, matching SaveToXml, where the base writes it
            // into this element.
            base.LoadFromXml(node, optional);
            this.MinWidth = MelbeTor.SettingsLoader.LoadInteger(node, "MinWidth", optional);
            this.MinHeight = MelbeTor.SettingsLoader.LoadInteger(node, "MinHeight", optional);
            this.MaxSpeckleWidth = MelbeTor.SettingsLoader.LoadInteger(node, "MaxSpeckleWidth", optional);
            this.MaxSpeckleHeight = MelbeTor.SettingsLoader.LoadInteger(node, "MaxSpeckleHeight", optional);
            this.HorizontalAdjust = MelbeTor.SettingsLoader.LoadInteger(node, "HorizontalAdjust", optional);
            this.VerticalAdjust = MelbeTor.SettingsLoader.LoadInteger(node, "VerticalAdjust", optional);
            this.Unit = (MeasurementUnits)MelbeTor.SettingsLoader.LoadInteger(node, "Unit", optional);
            return this;
        }

        public override List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
