/*
 * Holds grayscale conversion settings that carry no values: saving writes an empty
 * ConvertGrayScaleSettings element, loading changes nothing, and validation reports no problems.
 */
using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings
{
    [System.Serializable]
    public class ConvertGrayScaleSettings : IValidate
    {
        public ConvertGrayScaleSettings()
        {
        }

        public XmlElement SaveToXml(XmlDocument xml)
        {
            return xml.CreateElement("ConvertGrayScaleSettings");
        }

        public ConvertGrayScaleSettings LoadFromXml(XmlNode xn, bool optional)
        {
            // Ignores both xn and optional and hands back the same instance.
            return this;
        }

        public virtual List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
