using System;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
	[Serializable]
    public class VertLineRemoval : BaseFilter
    {
        public VertLineRemoval()
        {
            // Defaults are counted in pixels because Unit defaults to Pixels below. If Unit is
            // changed, these numbers are read in that unit.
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
            return base.SaveToXml(xml);
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // Base loading reads from the child element named "VertLineRemoval", not from the node
            // passed in. If that child is absent, base receives null.
            base.LoadFromXml(xn.SelectSingleNode("VertLineRemoval"), optional);

            // Returns this same instance, so callers get back the object they called on.
            return this;
        }
    }
}
