/*
 * Holds the noise removal filter's noise model and a flag for large characters, saved after the
 * base IsEnabled element and read back from the node passed in.
 */
using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class NoiseRemoval : BaseFilter
    {
        public NoiseRemoval()
        {
        }

        public CleanupNoiseModels NoiseModel { get; set; }

        public bool HasLargeCharacters { get; set; }

        public override XmlElement SaveToXml(XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("NoiseModel");
            // The model is stored as its integer value and cast back on load.
            e.InnerText = ((int)this.NoiseModel).ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("HasLargeCharacters");
            e.InnerText = this.HasLargeCharacters.ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // xn is used as is, so the caller passes the NoiseRemoval element itself rather than
            // its parent.
            base.LoadFromXml(xn, optional);
            this.NoiseModel = (CleanupNoiseModels)MelbeTor.SettingsLoader.LoadInteger(xn, "NoiseModel", optional);
            this.HasLargeCharacters = MelbeTor.SettingsLoader.LoadBoolean(xn, "HasLargeCharacters", optional);

            return this;
        }

        public override List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
