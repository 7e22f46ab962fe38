/*
 * Describes one game installation and starts it. GetFromVersionData builds an entry from release
 * data, placing the data and mods folders under the install path. ToString gives the display text,
 * and LaunchInstance runs the game executable with those folders as arguments.
 */
using System;
using System.Windows.Forms;
using VSLauncher.Data;

namespace VSLauncher.Data
{
    [Serializable]
    public class InstallData
    {
        public string installName;
        public string InstallPath;
        public string DataPath;
        public string ModPath;
        public string LaunchArgs;
        public string Version;
        public VersionType InstallType;
        /// <summary>
        /// Private, so it can only be set through GetFromVersionData; it only adds the live-version
        /// tag in ToString.
        /// </summary>
        private bool KeepUpToDate;

        public static InstallData GetFromVersionData(InstallerData data, string name, string InstallPath, VersionType versionType, bool KeepUpToDate=false) {
            return new InstallData()
            {
                installName = name,
                Version = data.Version,
                InstallPath = InstallPath,
                DataPath = InstallPath + "\\data",
                ModPath = InstallPath + "\\mods",
                InstallType = versionType,
                KeepUpToDate = KeepUpToDate
            };
        }

        public override string ToString()
        {
            if (KeepUpToDate)
            {
                return installName + " version: " + Version + " (" + InstallType.ToString() + ")" + 
                    "[Live Version]";
            }
            else return installName + " version: " + Version + " (" + InstallType.ToString() + ")";
        }

        public void LaunchInstance(EventHandler onLaunchEnd)
        {
            var Launcher = new System.Diagnostics.Process();
            Launcher.StartInfo.FileName = InstallPath + "\\vintagestory\\Vintagestory.exe";
            // Both paths are quoted so spaces survive; LaunchArgs is appended unquoted after a
            // space, so an empty value leaves only a trailing space.
            Launcher.StartInfo.Arguments = "--DataPath=\"" + DataPath + "\" " +
                "--addModPath=\"" + ModPath + "\"" +
                " " + LaunchArgs;
            // Exited only fires when raising events is enabled, and the handler is attached before
            // Start so a fast exit is not missed; the method returns without waiting for the game.
            Launcher.EnableRaisingEvents = true;
            Launcher.Exited += onLaunchEnd;
            Launcher.Start();
        }
    }
}
