/*
 * Holds the mode and threshold percentage for a monochrome conversion and round-trips them through
 * XML. SaveToXml builds an element named after the runtime type with one child per value.
 * LoadFromXml reads the same two children back from that element, found under the node it is
 * given.
 */
using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings
{
    [System.Serializable]
    public class ConvertMonoSettings : IValidate
    {
        public ConvertMonoSettings()
        {
        }

        public MonoConversionModes MonoConversionMode { get; set; }

        public int ThresholdPerc { get; set; }

        public XmlElement SaveToXml(XmlDocument xml)
        {
            XmlElement xe = xml.CreateElement(this.GetType().Name);
            XmlElement e = xml.CreateElement("MonoConversionMode");
            // The enum is written as its integer, so renumbering MonoConversionModes changes what
            // earlier saved settings load as.
            e.InnerText = ((int)this.MonoConversionMode).ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("ThresholdPerc");
            e.InnerText = this.ThresholdPerc.ToString();
            xe.AppendChild(e);
            return xe;
        }

        public ConvertMonoSettings LoadFromXml(XmlNode xn, bool optional)
        {
            // xn is the parent; a subclass would look for a child named after its own type.
            XmlNode xnMain = xn.SelectSingleNode(this.GetType().Name);
            this.MonoConversionMode = (MonoConversionModes)MelbeTor.SettingsLoader.LoadInteger(xnMain, "MonoConversionMode", optional);
            this.ThresholdPerc = MelbeTor.SettingsLoader.LoadInteger(xnMain, "ThresholdPerc", optional);
            return this;
        }

        public virtual List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
