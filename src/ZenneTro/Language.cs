using System;

namespace ZenneTro
{
    /// <summary>
    /// Texts looked up by key, in the current language's table.
    /// </summary>
    public static class Language
    {
        public static string Translate(string key)
        {
            return LanguageMgr.ConvertText(key);
        }

        /// <summary>
        /// Looks back from index for c. The line's start counts as found at -1 unless onlyChar is
        /// set, so a word at the start of a line is bounded too.
        /// </summary>
        public static bool FoundCharBack(string line, int index, char c, out int foundIndex, bool onlyChar)
        {
            foundIndex = Math.Min(index, line.Length - 1);
            while (foundIndex >= 0 && line[foundIndex] != c)
            {
                foundIndex--;
            }
            return foundIndex >= 0 || !onlyChar;
        }

        /// <summary>
        /// The texts that the forms read by name.
        /// </summary>
        public static class Resx
        {
            public static string FontPrevTitle
            {
                get { return LanguageMgr.ConvertText(nameof(FontPrevTitle)); }
            }
        }
    }
}
