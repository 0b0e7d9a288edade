/*
 * Tests how BlankPageRemoval links to an advanced cleanup profile through its static events. The
 * constructor subscribes recorders to AddProfileGlobal and ReplaceProfileGlobal, and Dispose
 * removes them again after each test. Handle installs a GetImageCleanupAdvancedSettings handler
 * that logs each id it is asked for. The tests then check three things: how an empty id resolves,
 * or stays empty when the host answers null; which profile StoreItems keeps; and which event
 * UpdateFromStored raises for each paste logic.
 */
using DalnoNia.Settings.Filters;
using MelbeTor.Settings;

namespace DalnoNia.Settings.Tests
{
    /// <summary>
    /// BlankPageRemoval's events are static, so these tests stay in one class and each handler is
    /// unsubscribed after its test.
    /// </summary>
    public class BlankPageRemovalLinkTests : IDisposable
    {
        private readonly CleanupAdvancedSettings defaultProfile = new() { Id = Guid.NewGuid(), IsDefault = true };
        private readonly CleanupAdvancedSettings profile = new() { Id = Guid.NewGuid() };
        private readonly List<Guid> asked = [];
        private readonly List<(SettingsProfile, bool)> added = [];
        private readonly List<SettingsProfile> replaced = [];
        /// <summary>
        /// Kept in a field so Dispose can unsubscribe the very delegate Handle added; it stays null
        /// in tests that never call Handle.
        /// </summary>
        private Func<Guid, CleanupAdvancedSettings> handler;

        public BlankPageRemovalLinkTests()
        {
            BlankPageRemoval.AddProfileGlobal += this.Add;
            // A method group makes a new delegate, but delegates with the same target and method
            // compare equal, so the matching -= in Dispose removes it.
            BlankPageRemoval.ReplaceProfileGlobal += this.replaced.Add;
        }

        /// <summary>
        /// A named method is needed because the event passes two arguments while the list stores
        /// one tuple, and Dispose must remove this same method.
        /// </summary>
        private void Add(SettingsProfile p, bool keep) => this.added.Add((p, keep));

        /// <summary>
        /// Plays the host: an empty id gets the default profile, a known id its profile.
        /// </summary>
        private void Handle(bool answerNull = false)
        {
            this.handler = id =>
            {
                this.asked.Add(id);
                // An empty id matches the profile with IsDefault set, any other id matches on Id,
                // and an unknown id gives null from FirstOrDefault.
                return answerNull ? null : new[] { this.defaultProfile, this.profile }.FirstOrDefault(p => id == Guid.Empty ? p.IsDefault : p.Id == id);
            };
            BlankPageRemoval.GetImageCleanupAdvancedSettings += this.handler;
        }

        public void Dispose()
        {
            BlankPageRemoval.GetImageCleanupAdvancedSettings -= this.handler;
            BlankPageRemoval.AddProfileGlobal -= this.Add;
            BlankPageRemoval.ReplaceProfileGlobal -= this.replaced.Add;
        }

        [Fact]
        public void AnEmptyIdResolvesToTheDefaultProfileOnce()
        {
            this.Handle();
            var blank = new BlankPageRemoval();

            Assert.Equal(this.defaultProfile.Id, blank.ImageCleanupAdvancedSettingsId);
            Assert.Equal(this.defaultProfile.Id, blank.ImageCleanupAdvancedSettingsId);
            // The id is read twice but the handler runs once, so the resolved id is kept after the
            // first read.
            Assert.Single(this.asked);
        }

        [Fact]
        public void ANullAnswerKeepsTheEmptyIdAndAsksAgain()
        {
            this.Handle(answerNull: true);
            var blank = new BlankPageRemoval();

            Assert.Equal(Guid.Empty, blank.ImageCleanupAdvancedSettingsId);
            Assert.Equal(Guid.Empty, blank.ImageCleanupAdvancedSettingsId);
            // With a null answer nothing is kept, so each read asks the handler again.
            Assert.Equal(2, this.asked.Count);
            blank.StoreItems();
            // With no profile found, StoreItems leaves nothing stored.
            Assert.Null(blank.ImageCleanupAdvancedSettingsStored);
        }

        [Fact]
        public void WithoutAHandlerTheStoredProfileIsReturnedAndAnEmptyIdStaysEmpty()
        {
            var blank = new BlankPageRemoval { ImageCleanupAdvancedSettingsStored = this.profile };

            Assert.Same(this.profile, blank.ImageCleanupAdvancedSettings);
            // No GetImageCleanupAdvancedSettings handler is subscribed here, so the getter falls
            // back to the stored profile and the empty id is not resolved.
            Assert.Equal(Guid.Empty, blank.ImageCleanupAdvancedSettingsId);
        }

        [Fact]
        public void StoreItemsKeepsANonDefaultProfileOnly()
        {
            this.Handle();
            var blank = new BlankPageRemoval { ImageCleanupAdvancedSettingsId = this.profile.Id };
            blank.StoreItems();
            Assert.Same(this.profile, blank.ImageCleanupAdvancedSettingsStored);

            blank.ImageCleanupAdvancedSettingsId = this.defaultProfile.Id;
            blank.StoreItems();
            // Relinking to the default profile and storing again leaves the earlier non-default
            // profile in place; only UnstoreItems clears it.
            Assert.Same(this.profile, blank.ImageCleanupAdvancedSettingsStored);

            blank.UnstoreItems();
            Assert.Null(blank.ImageCleanupAdvancedSettingsStored);
        }

        [Theory]
        [InlineData(RulePasteLogic.PasteNew, false)]
        [InlineData(RulePasteLogic.PasteNewKeep, true)]
        public void PastingNewAddsTheStoredProfileAndRelinks(RulePasteLogic logic, bool keep)
        {
            var blank = new BlankPageRemoval { ImageCleanupAdvancedSettingsId = this.defaultProfile.Id, ImageCleanupAdvancedSettingsStored = this.profile };

            blank.UpdateFromStored(logic);

            // PasteNew raises AddProfileGlobal with keep false and PasteNewKeep with keep true;
            // either way the id moves to the stored profile's id.
            Assert.Equal([(this.profile, keep)], this.added);
            Assert.Empty(this.replaced);
            Assert.Equal(this.profile.Id, blank.ImageCleanupAdvancedSettingsId);
        }

        [Fact]
        public void PasteReplaceReplacesTheGlobalProfileAndKeepsTheId()
        {
            var blank = new BlankPageRemoval { ImageCleanupAdvancedSettingsId = this.defaultProfile.Id, ImageCleanupAdvancedSettingsStored = this.profile };

            blank.UpdateFromStored(RulePasteLogic.PasteReplace);

            Assert.Equal([this.profile], this.replaced);
            Assert.Empty(this.added);
            // PasteReplace raises only ReplaceProfileGlobal and leaves the link on the default
            // profile's id.
            Assert.Equal(this.defaultProfile.Id, blank.ImageCleanupAdvancedSettingsId);
        }
    }
}
