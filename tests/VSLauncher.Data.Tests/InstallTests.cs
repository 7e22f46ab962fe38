/*
 * Checks InstallerData's text form and how InstallData derives its data and mod folders from the
 * install path and formats itself. It also checks that LaunchInstance starts
 * vintagestory\Vintagestory.exe under the install path with those folders and extra arguments,
 * then calls back when the program ends.
 */
using System;
using System.IO;
using System.Threading;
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
            // The text shows the type argument rather than the version's own type, and the
            // trailing true appends "[Live Version]".
            var live = InstallData.GetFromVersionData(Stable, "Main", "C:\\VS", VersionType.pre, true);
            Assert.Equal("Main version: 1.2.3 (pre)[Live Version]", live.ToString());
        }

        [Fact]
        public void LaunchStartsTheGameWithItsFoldersAndArgsAndReportsItsEnd()
        {
            // The space in "My game" checks that paths reach the launched program as whole
            // arguments.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "My game");
            var install = InstallData.GetFromVersionData(Stable, "Main", folder, VersionType.stable);
            install.LaunchArgs = "--tracelog";
            Directory.CreateDirectory(install.InstallPath + "\\vintagestory");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vintagestory.exe"),
                install.InstallPath + "\\vintagestory\\Vintagestory.exe");
            var ended = new ManualResetEvent(false);
            install.LaunchInstance((sender, e) => ended.Set());
            // Fails if the exit callback has not fired within 60 seconds.
            Assert.True(ended.WaitOne(60000));
            // Expects the copied program to have written one argument per line, in the order data
            // path, mod path, then LaunchArgs.
            Assert.Equal(new[] { "--DataPath=" + install.DataPath, "--addModPath=" + install.ModPath, "--tracelog" },
                File.ReadAllLines(install.DataPath + "\\launch-args.txt"));
        }
    }
}
