/*
 * Tests the static Linguistics translator inside a fresh temporary folder holding lang\en.json and
 * lang\de.json. The constructor makes that folder the current directory so relative lang\ paths
 * resolve there, and Dispose restores the previous one. Because Linguistics keeps its state
 * between tests, each test loads a translation first.
 */
using System;
using System.IO;
using Xunit;

namespace VSLauncher.Data.Tests
{
    public class LinguisticsTests : IDisposable
    {
        private readonly string startFolder = Environment.CurrentDirectory;

        public LinguisticsTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "lang"));
            Environment.CurrentDirectory = folder;
            // Each file holds a "translations" list of pairs, with Item1 as the code and Item2 as
            // its text. The de file repeats one code on purpose.
            File.WriteAllText("lang\\en.json", "{\"translations\":[{\"Item1\":\"{0} installed\",\"Item2\":\"{0} installed\"}]}");
            File.WriteAllText("lang\\de.json", "{\"translations\":[{\"Item1\":\"{0} installed\",\"Item2\":\"{0} installiert\"}," +
                "{\"Item1\":\"{0} installed\",\"Item2\":\"repeated\"}]}");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startFolder;
        }

        [Fact]
        public void LoadedPatternIsFormattedAndRepeatedKeyKeepsFirstValue()
        {
            Linguistics.LoadTranslation("lang\\de.json");
            // The first de entry wins, so "repeated" is never used.
            Assert.Equal("1.2 installiert", Linguistics.GetString("{0} installed", "1.2"));
        }

        [Fact]
        public void MissingLanguageFallsBackToEnglishAndSavesThere()
        {
            // No xx.json exists, so the English entries are used and saving goes to en.json
            // without creating xx.json.
            Linguistics.LoadTranslation("lang\\xx.json");
            Assert.Equal("1.2 installed", Linguistics.GetString("{0} installed", "1.2"));
            Linguistics.GetString("Launch");
            Linguistics.SaveTranslations();
            Assert.Contains("\"Launch\"", File.ReadAllText("lang\\en.json"));
            Assert.False(File.Exists("lang\\xx.json"));
        }

        [Fact]
        public void UnknownCodeIsFormattedAndSavedForLater()
        {
            Linguistics.LoadTranslation("lang\\de.json");
            // Clears the flag so the next assertion sees only the unknown code's effect.
            Linguistics.MarkDirty = false;
            // An unknown code comes back formatted as its own pattern and is recorded for saving.
            Assert.Equal("3 mods", Linguistics.GetString("{0} mods", 3));
            Assert.True(Linguistics.MarkDirty);
            Linguistics.SaveTranslations();
            Assert.Contains("\"{0} mods\"", File.ReadAllText("lang\\de.json"));
            // After reloading, the saved code still maps to the same pattern.
            Linguistics.LoadTranslation("lang\\de.json");
            Assert.Equal("3 mods", Linguistics.GetString("{0} mods", 3));
        }
    }
}
