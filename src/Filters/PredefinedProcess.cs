/*
 * Describes predefined processes as an abstract base with one concrete LZW contrast process, which
 * holds contrast, midpoint, compression quality and depth. The base supplies an empty element
 * named after the runtime type and a load that changes nothing. The subclass adds one child per
 * value on save and, on load, reads them from the child named after its type under the given node.
 */
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read a PredefLzwContrast held in a
    /// PredefinedProcess-typed member.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(PredefLzwContrast))]
    public abstract class PredefinedProcess
    {
        public PredefinedProcess()
        {
        }

        /// <summary>
        /// Neither XML method stores this; PredefLzwContrast sets it in its constructor instead.
        /// </summary>
        public PredefinedProcessTypes PredefinedProcessType { get; set; }

        /// <summary>
        /// False for the base; PredefLzwContrast overrides it to report true.
        /// </summary>
        public virtual bool HasSettings
        {
            get
            {
                return false;
            }
        }

        public virtual System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument xml)
        {
            return xml.CreateElement(this.GetType().Name);
        }

        public virtual PredefinedProcess LoadFromXml(XmlNode xn, bool optional)
        {
            return this;
        }
    }

    [System.Serializable()]
    public class PredefLzwContrast : PredefinedProcess
    {
        public PredefLzwContrast()
        {
            // Set here because loading never restores it, so the type marker comes from the class
            // itself.
            PredefinedProcessType = PredefinedProcessTypes.LZW_Contrast;
            this.Contrast = 50;
            this.MidPoint = 65;
            this.CompressionQuality = 30;
            this.Depth = 1;
        }

        public override bool HasSettings
        {
            get
            {
                return true;
            }
        }

        public int Contrast { get; set; }

        public int MidPoint { get; set; }

        public int CompressionQuality { get; set; }

        public int Depth { get; set; }

        public override System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("Contrast");
            e.InnerText = this.Contrast.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MidPoint");
            e.InnerText = this.MidPoint.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("Depth");
            e.InnerText = this.Depth.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("CompressionQuality");
            e.InnerText = this.CompressionQuality.ToString();
            xe.AppendChild(e);
            return xe;
        }

        /// <summary>
        /// xn is the parent node. Values come from the child element named after this type.
        /// </summary>
        public override PredefinedProcess LoadFromXml(XmlNode xn, bool optional)
        {
            // If the type-named child is missing, xnMain is null and is passed as is to each
            // loader.
            XmlNode xnMain = xn.SelectSingleNode(this.GetType().Name);
            this.Contrast = MelbeTor.SettingsLoader.LoadInteger(xnMain, "Contrast", optional);
            this.MidPoint = MelbeTor.SettingsLoader.LoadInteger(xnMain, "MidPoint", optional);
            this.CompressionQuality = MelbeTor.SettingsLoader.LoadInteger(xnMain, "CompressionQuality", optional);
            this.Depth = MelbeTor.SettingsLoader.LoadInteger(xnMain, "Depth", optional);

            return this;
        }
    }
}
