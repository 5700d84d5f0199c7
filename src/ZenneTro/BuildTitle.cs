using HMI;

namespace ZenneTro
{
    /// <summary>
    /// Shows the project's fonts again once a font is registered.
    /// </summary>
    public class BuildTitle
    {
        public void ShowFontList(MainFrom main, Tag_advocabularyFont font)
        {
            main.FontForm.ShowFontList();
        }
    }
}
