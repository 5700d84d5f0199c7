namespace HMI.Helper
{
    /// <summary>
    /// Texts looked up by key, in the current language's table.
    /// </summary>
    public static class Localization
    {
        public static string Translate(string key)
        {
            return ZenneTro.LanguageMgr.ConvertText(key);
        }
    }
}
