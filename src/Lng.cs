/*
 * Returns a text's translation for the current UI language from a table read once per language;
 * texts without a matching line or column come back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace LanguageService
{
    /// <summary>
    /// Reads Languages/&lt;two-letter language name&gt;.txt beside the program once a language: one line
    /// a text, then its translations, separated by tabs.
    /// </summary>
    public static class Lng
    {
        static readonly Dictionary<string, Dictionary<string, string[]>> languages = new Dictionary<string, Dictionary<string, string[]>>();

        public static string Elem(string elementIdentifier, int index)
        {
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (!languages.TryGetValue(language, out var texts))
            {
                texts = new Dictionary<string, string[]>();
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", language + ".txt");
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                        texts[line.Split('\t')[0]] = line.Split('\t');
                languages[language] = texts;
            }
            // Index 0 picks the second column: for a line Close, Schließen, Beenden, index 1 gives
            // Beenden, while index 2 fails the length check (3 < 3) and returns Close.
            if (elementIdentifier != null && texts.TryGetValue(elementIdentifier, out var translations) && index + 1 < translations.Length)
                return translations[index + 1];
            return elementIdentifier;
        }
    }
}
