namespace ZenneTro
{
    /// <summary>
    /// Texts looked up by key. The program has no text table, so a key is its own text.
    /// </summary>
    public static class Language
    {
        public static string Translate(string key)
        {
            return key;
        }

        /// <summary>
        /// The texts that the forms read by name.
        /// </summary>
        public static class Resx
        {
            public static string FontPrevTitle
            {
                get { return nameof(FontPrevTitle); }
            }
        }
    }
}
