using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class HorLineRemoval : BaseFilter
    {
        /// <summary>
        /// Pixel defaults: lines at least 200 long and at most 20 high, gaps up to 2. Character
        /// repair starts off.
        /// </summary>
        public HorLineRemoval()
        {
            this.MinLength = 200;
            this.MaxHeight = 20;
            this.MaxGap = 2;
            this.EdgeCleanFactor = 2;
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
            return xe;
        }

        /// <summary>
        /// Steps into the HorLineRemoval child first, so xn must contain that element.
        /// </summary>
        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            base.LoadFromXml(xn.SelectSingleNode("HorLineRemoval"), optional);
            return this;
        }
    }
}
