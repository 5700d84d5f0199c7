namespace HMI.Helper
{
    /// <summary>
    /// Texts looked up by key. The program has no text table, so a key is its own text.
    /// </summary>
    public static class Localization
    {
        public static string Translate(string key)
        {
            return key;
        }
    }
}
