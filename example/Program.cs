/*
 * Starts one game install from command-line arguments and waits for it to close. Settings come
 * from config.json when it exists, otherwise from a new Configuration built on the install folder
 * argument. Strings are then translated through the chosen language file. After the game exits,
 * the settings and translations are written back only if something marked them dirty.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading;
using VSLauncher.Data;

namespace Example
{
    // Does the launcher's part, started as
    // Example.exe <name> <install folder> <version> <type> [language]
    class Program
    {
        static void Main(string[] args)
        {
            Configuration config = File.Exists("config.json")
                ? JsonConvert.DeserializeObject<Configuration>(File.ReadAllText("config.json"))
                : new Configuration(args[1]);
            // Setting Language marks the configuration dirty even when the value is unchanged, so
            // passing a fifth argument always rewrites config.json at the end.
            if (args.Length > 4)
            {
                config.Language = args[4];
            }
            Linguistics.LoadTranslation("lang\\" + config.Language + ".json");

            // Enum.Parse is case-sensitive here and throws if the fourth argument names no
            // VersionType.
            var version = new InstallerData { Version = args[2], versionType = (VersionType)Enum.Parse(typeof(VersionType), args[3]) };
            var install = InstallData.GetFromVersionData(version, args[0], args[1], version.versionType);
            Console.WriteLine(Linguistics.GetString("Version: {0}", version));
            Console.WriteLine(Linguistics.GetString("Install: {0}", install));

            var closed = new ManualResetEvent(false);
            install.LaunchInstance((sender, e) =>
            {
                Console.WriteLine(Linguistics.GetString("The game has closed."));
                closed.Set();
            });
            // Blocks Main until the exit callback fires, so saving only happens after the game has
            // closed.
            closed.WaitOne();

            if (config.MarkDirty)
            {
                File.WriteAllText("config.json", JsonConvert.SerializeObject(config));
                Console.WriteLine(Linguistics.GetString("Settings saved to {0}", "config.json"));
            }
            if (Linguistics.MarkDirty)
            {
                Linguistics.SaveTranslations();
            }
        }
    }
}
