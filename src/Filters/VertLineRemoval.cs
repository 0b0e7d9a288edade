/*
 * Holds the settings of a vertical-line removal filter and moves them to and from XML. The
 * constructor sets defaults. SaveToXml adds one child element per property to the element built by
 * the base filter. LoadFromXml reads the same names back from a child node named VertLineRemoval.
 * Element names in both methods must stay in step, or saved settings will not load back.
 */
using System;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
	[Serializable]
    public class VertLineRemoval : BaseFilter
    {
        /// <summary>
        /// Defaults are paired with Unit set to Pixels, and character repair starts switched off.
        /// </summary>
        public VertLineRemoval()
        {
            MaxWidth = 20;             
            MinHeight = 200;             
            MaxGap = 2;             
            EdgeCleanFactor = 2;             
            RepairChars = false;

            RepairMaxWidth = 40;            
            RepairMinHeight = 4;            
            Unit = MeasurementUnits.Pixels;
        }


        public int MaxWidth { get; set; }
        public int MinHeight { get; set; }
        public int MaxGap { get; set; }
        public int EdgeCleanFactor { get; set; }
        public bool RepairChars { get; set; }
        public int RepairMaxWidth { get; set; }
        public int RepairMinHeight { get; set; }
        public MeasurementUnits Unit { get; set; }

        public override XmlElement SaveToXml(XmlDocument xml)
        {
            // These children go into the element the base filter creates, so base and filter
            // settings share one element.
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("MaxWidth");
            e.InnerText = MaxWidth.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MinHeight");
            e.InnerText = MinHeight.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MaxGap");
            e.InnerText = MaxGap.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("EdgeCleanFactor");
            e.InnerText = EdgeCleanFactor.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("RepairChars");
            // bool.ToString writes True or False.
            e.InnerText = RepairChars.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("RepairMaxWidth");
            e.InnerText = RepairMaxWidth.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("RepairMinHeight");
            e.InnerText = RepairMinHeight.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("Unit");
            // The enum is stored as its integer, so Pixels is written as 2. Reordering
            // MeasurementUnits would change how saved files load.
            e.InnerText = ((int)Unit).ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // This looks for a VertLineRemoval child under the given node, so callers pass the
            // parent of the saved element.
            XmlNode node = xn.SelectSingleNode("VertLineRemoval");
            base.LoadFromXml(node, optional);
            MaxWidth = MelbeTor.SettingsLoader.LoadInteger(node, "MaxWidth", optional);
            MinHeight = MelbeTor.SettingsLoader.LoadInteger(node, "MinHeight", optional);
            MaxGap = MelbeTor.SettingsLoader.LoadInteger(node, "MaxGap", optional);
            EdgeCleanFactor = MelbeTor.SettingsLoader.LoadInteger(node, "EdgeCleanFactor", optional);
            RepairChars = MelbeTor.SettingsLoader.LoadBoolean(node, "RepairChars", optional);
            RepairMaxWidth = MelbeTor.SettingsLoader.LoadInteger(node, "RepairMaxWidth", optional);
            RepairMinHeight = MelbeTor.SettingsLoader.LoadInteger(node, "RepairMinHeight", optional);
            // The integer is cast back to the enum, mirroring how SaveToXml wrote it.
            Unit = (MeasurementUnits)MelbeTor.SettingsLoader.LoadInteger(node, "Unit", optional);

            return this;
        }
    }
}
