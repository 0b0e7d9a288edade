using MelbeTor.Interfaces;
using System.Collections.Generic;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class BlackBorderRemoval : BaseFilter
    {
        /// <summary>
        /// WhiteNoiseGap defaults to 1 pixel. CropImage starts false.
        /// </summary>
        public BlackBorderRemoval()
        {
            this.WhiteNoiseGap = 1;
        }

        /// <summary> Defines the length in pixel white lines which are allowed to 
        /// still be part of a black border. This defines the length after 
        /// which the border is determined and cropped. 
        /// Necessary because of paper shades and quantization noise. </summary>
        public int WhiteNoiseGap { get; set; }

        public bool CropImage { get; set; }

        public override System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("WhiteNoiseGap");
            e.InnerText = this.WhiteNoiseGap.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("CropImage");
            e.InnerText = this.CropImage.ToString();
            xe.AppendChild(e);
            return xe;
        }

        /// <summary>
        /// Steps into the BlackBorderRemoval child before reading IsEnabled, so xn is the parent of
        /// the saved element.
        /// </summary>
        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            XmlNode node = xn.SelectSingleNode("BlackBorderRemoval");
            base.LoadFromXml(node, optional);
            this.WhiteNoiseGap = MelbeTor.SettingsLoader.LoadInteger(node, "WhiteNoiseGap", optional);
            this.CropImage = MelbeTor.SettingsLoader.LoadBoolean(node, "CropImage", optional);
            return this;
        }

        public override List<ValidateResult> Validate(List<Guid> parentIds)
        {
            return [];
        }
    }
}
