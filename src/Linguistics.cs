/*
 * Keeps the active UI translation as a dictionary from key to format string. LoadTranslation must
 * run first: it reads a JSON language file, falls back to the English file when the given file is
 * missing, and remembers which file it used. GetString formats the text for a key; an unknown key
 * is added with itself as text and MarkDirty is set. SaveTranslations writes the whole dictionary
 * back to the remembered file, including keys added this way.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VSLauncher.Data
{
    static class Linguistics
    {
        private static Lang ActiveTranslation;
        private static Dictionary<string, string> translations;
        public static bool MarkDirty = false;
        private static string LangFile;
        public static void LoadTranslation(string filepath)
        {
            try
            {
                ActiveTranslation = JsonConvert.DeserializeObject<Lang>(File.ReadAllText(filepath));
            }
            catch (FileNotFoundException)
            {
                //This handles the first load when the config does not know the language.
                ActiveTranslation = JsonConvert.DeserializeObject<Lang>(File.ReadAllText("lang\\en.json"));
                // Records the fallback path so a later save writes to the English file, not the
                // missing one.
                filepath = "lang\\en.json";
            }
            translations = new Dictionary<string, string>();
            LangFile = filepath;
            if (ActiveTranslation.translations != null)
            {
                foreach ((string, string) value in ActiveTranslation.translations)
                {
                    // When a key appears more than once in the file, the first entry wins and
                    // later ones are ignored.
                    if (!(translations.ContainsKey(value.Item1)))
                    {
                        translations.Add(value.Item1, value.Item2);
                    }
                }
            }
            else
            {
                Console.WriteLine("There were no translations for this language...");
            }
            
        }

        public static void SaveTranslations()
        {
            List<(string, string)> tuples = new List<(string, string)>();
            foreach(KeyValuePair<string, string> value in translations)
            {
                tuples.Add((value.Key, value.Value));
            }
            ActiveTranslation.translations = tuples.ToArray();
            File.WriteAllText(LangFile, JsonConvert.SerializeObject(ActiveTranslation));
        }

        internal static string GetString(string code, params object[] objects)
        {
            if (translations.ContainsKey(code))
            {
                string translation = translations[code];
                return String.Format(translation, objects);
            }
            else
            {
                // The key doubles as its own text, so the next SaveTranslations writes it out for
                // translators to fill in.
                translations.Add(code, code);
                MarkDirty = true;
                return String.Format(code, objects);
            }
        }
    }

    public class Lang
    {
        public (string, string)[] translations;
        public Lang()
        {
        }
    }
}
