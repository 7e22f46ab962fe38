/*
 * A release entry that adds a version string and a release channel to GameReleaseVersion; ToString
 * shows the channel in parentheses before the version.
 */
using System;
using VSBuildLib;

namespace VSLauncher.Data
{
    [Serializable]
    public class InstallerData : GameReleaseVersion
    {
        public string Version;
        public VersionType versionType;

        public override string ToString()
        {
            return "(" + versionType.ToString() + ") " + Version;
        }
    }
}
