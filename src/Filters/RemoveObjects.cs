/*
 * Holds the remove-objects filter's color and mode choices, saved as integer children after the
 * base IsEnabled element and read back from the node passed in.
 */
using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class RemoveObjects : BaseFilter
    {
        public RemoveObjects()
        {
        }

        public CleanupRemoveObjectsColors Color { get; set; }

        public CleanupRemoveObjectsModes Mode { get; set; }

        public override XmlElement SaveToXml(XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("Color");
            // Both enums are written as integers and cast back on load without any range check.
            e.InnerText = ((int)this.Color).ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("Mode");
            e.InnerText = ((int)this.Mode).ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // xn is used directly, so the caller passes the RemoveObjects element itself, not its
            // parent.
            base.LoadFromXml(xn, optional);
            this.Color = (CleanupRemoveObjectsColors)MelbeTor.SettingsLoader.LoadInteger(xn, "Color", optional);
            this.Mode = (CleanupRemoveObjectsModes)MelbeTor.SettingsLoader.LoadInteger(xn, "Mode", optional);

            return this;
        }

        public override List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
