using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class StreakRemoval : BaseFilter
    {
        /// <summary>
        /// Defaults to a width of 1 pixel.
        /// </summary>
        public StreakRemoval()
        {
            this.MaxWidth = 1;
            this.Unit = MeasurementUnits.Pixels;
        }

        public int MaxWidth { get; set; }

        public MeasurementUnits Unit { get; set; }

        public override System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            return xe;
        }

        /// <summary>
        /// Steps into the StreakRemoval child first, so xn must be the node that contains that
        /// element.
        /// </summary>
        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            base.LoadFromXml(xn.SelectSingleNode("StreakRemoval"), optional);
            return this;
        }
    }
}
