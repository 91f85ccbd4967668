/*
 * Maps a language name to the XML text that LanguageManager parses, and keeps a fixed, cached list
 * describing the selectable languages. GetLanguageXml appends a suffix from the string table to
 * the name and reads the text resource of that name.
 */
using LanguageModel;
using Resources2;
using ResourceHelpers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LanguageCatalog
{
    internal class LanguageRegistry
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLanguageXml(string language)
        {
            return ResourceLoader.ReadExecutingTextResource(string.Format(language + StringTable.GetString(29130)));
        }

        private static List<LanguageInfo> languages;
        public static List<LanguageInfo> Languages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The list is built once on first read and cached, so every caller gets and shares
                // the same list of three entries.
                if (languages == null)
                {
                    languages = new List<LanguageInfo>();
                    LanguageInfo info;
                    // LanguageInfo is a struct, so Add stores a copy, and resetting info starts
                    // each entry with all fields null.
                    info = default(LanguageInfo);
                    info.Type = StringTable.GetString(29142);
                    info.Name = StringTable.GetString(29156);
                    info.File = StringTable.GetString(29168);
                    languages.Add(info);
                    info = default(LanguageInfo);
                    info.Type = StringTable.GetString(29190);
                    info.Name = StringTable.GetString(29204);
                    info.File = StringTable.GetString(29216);
                    languages.Add(info);
                    info = default(LanguageInfo);
                    info.Type = StringTable.GetString(464);
                    info.Name = StringTable.GetString(29238);
                    info.File = StringTable.GetString(29256);
                    languages.Add(info);
                }
                return languages;
            }
        }
    }
}
