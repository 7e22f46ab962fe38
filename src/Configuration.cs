/*
 * Holds the launcher's settings and tracks whether they changed through MarkDirty. Each setter
 * stores a new value and sets MarkDirty only when the value actually differs, except Language,
 * which sets it on every assignment. The constructor and the deserialization callback both clear
 * MarkDirty, so a freshly built or freshly loaded configuration starts clean. Stable-only and
 * pre-release are linked: turning stable-only on clears pre-release, and the constructor only
 * keeps pre-release when stable-only is off.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace VSLauncher.Data
{
    [Serializable]
    public class Configuration
    {
        private string defaultInstallPath;
        private bool getAllVersionsOnLaunch;
        private bool updateLocalVersions;
        private bool usePreRelease;
        private bool keepLocalVersionData;

        /// <summary>
        /// Set by any setter that changes a value; cleared by the constructor and once a config is
        /// loaded.
        /// </summary>
        [JsonIgnore]
        public bool MarkDirty;

        /// <summary>
        /// Defaults to English when the value is never set.
        /// </summary>
        private string language = "en";

        public bool GetAllVersionsOnLaunch
        {
            get => getAllVersionsOnLaunch;
            set
            {
                if (getAllVersionsOnLaunch != value)
                {
                    getAllVersionsOnLaunch = value;
                    MarkDirty = true;
                }
            }
        }

        public bool UpdateLocalVersions
        {
            get => updateLocalVersions;
            set
            {
                if (updateLocalVersions != value)
                {
                    updateLocalVersions = value;
                    MarkDirty = true;
                }
            }
        }

        private bool useStableOnly = true;

        public bool UseStableOnly
        {
            get => useStableOnly;
            set
            {
                if (useStableOnly != value)
                {
                    useStableOnly = value;
                    // Turning stable-only on forces pre-release off; turning it off leaves
                    // pre-release as it was.
                    if (useStableOnly && usePreRelease)
                    {
                        usePreRelease = false;
                    }
                    MarkDirty = true;
                }
            }
        }

        public bool UsePreReleaseVersions
        {
            get => usePreRelease;
            set
            {
                if (usePreRelease != value)
                {
                    usePreRelease = value;
                    MarkDirty = true;
                }
            }
        }

        public bool KeepLocalVersionData
        {
            get => keepLocalVersionData;
            set
            {
                if (keepLocalVersionData != value)
                {
                    keepLocalVersionData = value;
                    MarkDirty = true;
                }
            }
        }

        public string DefaultInstallPath
        {
            get => defaultInstallPath;
            set
            {
                // String comparison is by value, so assigning an equal path does not mark the
                // settings dirty.
                if (value != defaultInstallPath)
                {
                    defaultInstallPath = value;
                    MarkDirty = true;
                }
            }
        }

        public string Language
        {
            get => language;
            set
            {
                // No equality check here, so even assigning the current language sets MarkDirty.
                language = value;
                MarkDirty = true;
            }
        }

        public Configuration(string DefaultPath, string Language="en", bool GetAllVersions = false, bool UseStable = true, bool UsePreRelease=false)
        {
            defaultInstallPath = DefaultPath;
            getAllVersionsOnLaunch = GetAllVersions;
            useStableOnly = UseStable;
            // Reads the property just set from UseStable, so pre-release survives only when
            // stable-only is off: UseStable true and UsePreRelease true gives false, while
            // UseStable false and UsePreRelease true gives true.
            usePreRelease = !UseStableOnly & UsePreRelease;
            language = Language;
            MarkDirty = false;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Setters run while a stored config is read back and may set MarkDirty; clearing it
            // here means a loaded config only counts as changed after later edits.
            MarkDirty = false;
        }
    }
}
