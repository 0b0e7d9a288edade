/*
 * Holds the black-and-white conversion settings: the inherited IsEnabled flag plus whether
 * dithering is enabled, saved as an extra child after the base element.
 */
using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class ConvertToBw : BaseFilter
    {
        public ConvertToBw()
        {
        }

        public bool EnableDithering { get; set; }

        public override XmlElement SaveToXml(XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("EnableDithering");
            e.InnerText = this.EnableDithering.ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // Both the base and this class read from xn itself, so the caller passes the
            // ConvertToBw element, not its parent.
            base.LoadFromXml(xn, optional);
            this.EnableDithering = MelbeTor.SettingsLoader.LoadBoolean(xn, "EnableDithering", optional);

            return this;
        }

        public override List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
