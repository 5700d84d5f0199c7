namespace ZenneTro
{
    /// <summary>
    /// Texts of the page forms by key. The program has no text table, so a key is its own text.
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
            return type.ToString();
        }
    }
}
