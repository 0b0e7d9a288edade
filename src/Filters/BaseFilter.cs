/*
 * Base for image filter settings: it carries the IsEnabled flag and the XML round trip that
 * subclasses extend, appending their own children after calling the base save and reading them
 * after calling the base load.
 */
using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class BaseFilter : IValidate
    {
        public BaseFilter()
        {
        }

        public bool IsEnabled { get; set; }

        public virtual XmlElement SaveToXml(XmlDocument xml)
        {
            XmlElement xe = xml.CreateElement(this.GetType().Name);
            var e = xml.CreateElement("IsEnabled");
            e.InnerText = this.IsEnabled.ToString();
            xe.AppendChild(e);
            return xe;
        }

        public virtual BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // No child lookup happens here, so xn must already be the filter's own element.
            this.IsEnabled = MelbeTor.SettingsLoader.LoadBoolean(xn, "IsEnabled", optional);
            return this;
        }

        public virtual List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
