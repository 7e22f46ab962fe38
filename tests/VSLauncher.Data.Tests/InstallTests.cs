using Xunit;

namespace VSLauncher.Data.Tests
{
    public class InstallTests
    {
        private static readonly InstallerData Stable = new InstallerData { Version = "1.2.3", versionType = VersionType.stable };

        [Fact]
        public void VersionShowsTypeThenNumber()
        {
            Assert.Equal("(stable) 1.2.3", Stable.ToString());
        }

        [Fact]
        public void InstallTakesVersionAndDerivesFolders()
        {
            var install = InstallData.GetFromVersionData(Stable, "Main", "C:\\VS", VersionType.stable);
            Assert.Equal("C:\\VS\\data", install.DataPath);
            Assert.Equal("C:\\VS\\mods", install.ModPath);
            Assert.Equal("Main version: 1.2.3 (stable)", install.ToString());
            var live = InstallData.GetFromVersionData(Stable, "Main", "C:\\VS", VersionType.pre, true);
            Assert.Equal("Main version: 1.2.3 (pre)[Live Version]", live.ToString());
        }
    }
}
