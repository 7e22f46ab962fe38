/*
 * Checks when Configuration marks itself dirty and how it survives a JSON round trip. Most setters
 * flag a change only when the value differs, but Language always flags it. UseStableOnly forces
 * UsePreReleaseVersions off. Saved JSON leaves out MarkDirty, so a freshly loaded object starts
 * clean.
 */
using Newtonsoft.Json;
using Xunit;

namespace VSLauncher.Data.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void SetterMarksDirtyOnlyWhenValueChanges()
        {
            var config = new Configuration("C:\\VS");
            Assert.False(config.MarkDirty);
            // Both assignments repeat values the object already holds, so it stays clean.
            config.GetAllVersionsOnLaunch = false;
            config.DefaultInstallPath = "C:\\VS";
            Assert.False(config.MarkDirty);
            config.KeepLocalVersionData = true;
            Assert.True(config.MarkDirty);
        }

        [Fact]
        public void LanguageMarksDirtyEvenWhenUnchanged()
        {
            var config = new Configuration("C:\\VS", "en");
            config.Language = "en";
            Assert.True(config.MarkDirty);
        }

        [Fact]
        public void StableOnlyForcesPreReleaseOff()
        {
            // With the fourth constructor argument true, UsePreReleaseVersions reads false even
            // though the fifth is true. With the fourth false, the fifth shows through.
            Assert.False(new Configuration("C:\\VS", "en", false, true, true).UsePreReleaseVersions);
            var config = new Configuration("C:\\VS", "en", false, false, true);
            Assert.True(config.UsePreReleaseVersions);
            config.UseStableOnly = true;
            Assert.False(config.UsePreReleaseVersions);
        }

        [Fact]
        public void SavedConfigLoadsCleanWithEveryValue()
        {
            var saved = new Configuration("/games/vs", "de", true, false, true);
            saved.KeepLocalVersionData = true;
            string json = JsonConvert.SerializeObject(saved);
            Assert.DoesNotContain("MarkDirty", json);
            var loaded = JsonConvert.DeserializeObject<Configuration>(json);
            // Serializing the loaded object again must give identical JSON, so every saved value
            // comes back intact.
            Assert.Equal(json, JsonConvert.SerializeObject(loaded));
            Assert.Equal("/games/vs", loaded.DefaultInstallPath);
            Assert.False(loaded.MarkDirty);
            loaded.UpdateLocalVersions = true;
            Assert.True(loaded.MarkDirty);
            // A null install path must reload as null, not as an empty or default path.
            string noPath = JsonConvert.SerializeObject(new Configuration(null));
            Assert.Null(JsonConvert.DeserializeObject<Configuration>(noPath).DefaultInstallPath);
        }
    }
}
