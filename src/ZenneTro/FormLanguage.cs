namespace ZenneTro
{
    /// <summary>
    /// Texts of the page forms by key, in the current language's table.
    /// </summary>
    public class FormLanguage
    {
        public enum INFOTYPE
        {
            DelPageFault_2,
            DelPageMsgBox,
        }

        public static string GetLanguageText(INFOTYPE type)
        {
            return LanguageMgr.ConvertText(type.ToString());
        }
    }
}
