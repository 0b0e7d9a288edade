using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable]
    public class Deshade : BaseFilter
    {
        /// <summary>
        /// Defaults are in pixels: minimum size 50 wide by 20 high, speckles up to 12 by 12, and an
        /// adjust of 1 in each direction.
        /// </summary>
        public Deshade()
        {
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
            return xe;
        }

        /// <summary>
        /// Steps into the Deshade child first, so xn must be the node that contains that element.
        /// </summary>
        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            base.LoadFromXml(xn.SelectSingleNode("Deshade"), optional);
            return this;
        }

        public override List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
