/*
 * Holds blank-page detection limits and page margins, and links to an advanced cleanup profile by
 * id. Profiles are looked up, added and replaced only through static events shared by every
 * instance. For copy and paste, StoreItems copies the linked profile into
 * ImageCleanupAdvancedSettingsStored, UpdateFromStored later pushes that copy back through the add
 * or replace events, and UnstoreItems clears it. The new-paste modes read the stored copy's Id, so
 * StoreItems must have stored a profile before they run.
 */
using MelbeTor;
using MelbeTor.Settings;
using System.Xml;

namespace DalnoNia.Settings.Filters
{
    [System.Serializable()]
    public class BlankPageRemoval : BaseFilter
    {
        protected Guid imageCleanupAdvancedSettingsId;

        public BlankPageRemoval()
        {
        }

        public bool CheckBackPagesOnly { get; set; }

        public int MaxBlackPercentage { get; set; }

        public int MaxAlphabetLetters { get; set; }

        public int MaxTextObjects { get; set; }

        public int MarginTop { get; set; }

        public int MarginLeft { get; set; }

        public int MarginBottom { get; set; }

        public int MarginRight { get; set; }

        /// <summary>
        /// Resolves the id lazily. While it is Guid.Empty, the getter asks the
        /// GetImageCleanupAdvancedSettings handler and caches the returned profile's id. A null
        /// result, or no handler, keeps Guid.Empty, so the lookup runs again on the next read.
        /// </summary>
        public Guid ImageCleanupAdvancedSettingsId
        {
            get
            {
                if (this.imageCleanupAdvancedSettingsId == Guid.Empty)
                {
                    // The field is empty at this point, so the handler is called with Guid.Empty
                    // and its answer for an empty id becomes the cached one.
                    this.imageCleanupAdvancedSettingsId = GetImageCleanupAdvancedSettings?.Invoke(this.imageCleanupAdvancedSettingsId)?.Id ?? Guid.Empty;
                }
                return this.imageCleanupAdvancedSettingsId;
            }
            set
            {
                this.imageCleanupAdvancedSettingsId = value;
            }
        }

        /// <summary>
        /// Returns the live profile from the lookup event when it has a subscriber, otherwise the
        /// copy kept by StoreItems.
        /// </summary>
        public SettingsProfile ImageCleanupAdvancedSettings
        {
            get
            {
                if (GetImageCleanupAdvancedSettings != null)
                {
                    // Reads the field rather than the property, so an unresolved id is passed as
                    // Guid.Empty and nothing gets cached.
                    return GetImageCleanupAdvancedSettings(imageCleanupAdvancedSettingsId);
                }
                return ImageCleanupAdvancedSettingsStored;
            }
        }

        public override XmlElement SaveToXml(XmlDocument xml)
        {
            XmlElement xe = base.SaveToXml(xml);
            XmlElement e = xml.CreateElement("MaxBlackPercentage");
            e.InnerText = this.MaxBlackPercentage.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MaxAlphabetLetters");
            e.InnerText = this.MaxAlphabetLetters.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MaxTextObjects");
            e.InnerText = this.MaxTextObjects.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("CheckBackPagesOnly");
            e.InnerText = this.CheckBackPagesOnly.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MarginTop");
            e.InnerText = this.MarginTop.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MarginLeft");
            e.InnerText = this.MarginLeft.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MarginBottom");
            e.InnerText = this.MarginBottom.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("MarginRight");
            e.InnerText = this.MarginRight.ToString();
            xe.AppendChild(e);
            e = xml.CreateElement("ImageCleanupAdvancedSettingsId");
            // Goes through the property getter, so saving can trigger the lookup and write the
            // resolved id instead of Guid.Empty.
            e.InnerText = this.ImageCleanupAdvancedSettingsId.ToString();
            xe.AppendChild(e);
            return xe;
        }

        public override BaseFilter LoadFromXml(XmlNode xn, bool optional)
        {
            // Unlike Deshade or HorLineRemoval, this reads straight from xn, so xn must be this
            // filter's own element.
            base.LoadFromXml(xn, optional);
            this.MaxBlackPercentage = SettingsLoader.LoadInteger(xn, "MaxBlackPercentage", optional);
            this.MaxAlphabetLetters = SettingsLoader.LoadInteger(xn, "MaxAlphabetLetters", optional);
            this.MaxTextObjects = SettingsLoader.LoadInteger(xn, "MaxTextObjects", optional);
            this.CheckBackPagesOnly = SettingsLoader.LoadBoolean(xn, "CheckBackPagesOnly", optional);
            this.MarginTop = SettingsLoader.LoadInteger(xn, "MarginTop", optional);
            this.MarginLeft = SettingsLoader.LoadInteger(xn, "MarginLeft", optional);
            this.MarginBottom = SettingsLoader.LoadInteger(xn, "MarginBottom", optional);
            this.MarginRight = SettingsLoader.LoadInteger(xn, "MarginRight", optional);
            // Assigned through the setter; a loaded Guid.Empty leaves the id unresolved, so the
            // next read of the property runs the lookup again.
            this.ImageCleanupAdvancedSettingsId = SettingsLoader.LoadGuid(xn, "ImageCleanupAdvancedSettingsId", optional);

            return this;
        }

        #region Clipboard

        /// <summary>
        /// Copy kept for pasting; SaveToXml does not write it.
        /// </summary>
        public CleanupAdvancedSettings ImageCleanupAdvancedSettingsStored { get; set; }

        /// <summary>
        /// With several subscribers, invoking this multicast Func returns only the last handler's
        /// result.
        /// </summary>
        public static event Func<Guid, CleanupAdvancedSettings> GetImageCleanupAdvancedSettings;

        /// <summary>
        /// A default or missing profile is not stored, and in that case any earlier stored value
        /// stays as it was.
        /// </summary>
        public void StoreItems()
        {
            if (this.ImageCleanupAdvancedSettings?.IsDefault == false)
            {
                // The as cast yields null for a SettingsProfile that is not a
                // CleanupAdvancedSettings, which clears any earlier stored copy.
                this.ImageCleanupAdvancedSettingsStored = this.ImageCleanupAdvancedSettings as CleanupAdvancedSettings;
            }
        }

        public void UnstoreItems()
        {
            this.ImageCleanupAdvancedSettingsStored = null;
        }

        /// <summary>
        /// PasteNew and PasteNewKeep add the stored profile, passing false and true respectively,
        /// then relink this filter to its id. PasteReplace hands it to the replace event and leaves
        /// the id as it was. Any other value does nothing.
        /// </summary>
        public virtual void UpdateFromStored(RulePasteLogic logic)
        {
            switch (logic)
            {
                case RulePasteLogic.PasteNew:
                    AddProfileGlobal(this.ImageCleanupAdvancedSettingsStored, false);
                    this.ImageCleanupAdvancedSettingsId = this.ImageCleanupAdvancedSettingsStored.Id;
                    break;
                case RulePasteLogic.PasteNewKeep:
                    AddProfileGlobal(this.ImageCleanupAdvancedSettingsStored, true);
                    this.ImageCleanupAdvancedSettingsId = this.ImageCleanupAdvancedSettingsStored.Id;
                    break;
                case RulePasteLogic.PasteReplace:
                    ReplaceProfileGlobal(this.ImageCleanupAdvancedSettingsStored);
                    break;
            }
        }

        /// <summary>
        /// Static, so subscribers serve all instances; the bool is the flag UpdateFromStored passes
        /// to tell the two new-paste modes apart.
        /// </summary>
        public static event Action<SettingsProfile, bool> AddProfileGlobal;
        public static event Action<SettingsProfile> ReplaceProfileGlobal;


        #endregion
    }
}
