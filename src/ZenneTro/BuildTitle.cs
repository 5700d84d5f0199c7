using HMI;

namespace ZenneTro
{
    /// <summary>
    /// Shows the project's fonts again once a font is registered.
    /// </summary>
    public class BuildTitle
    {
        public void A(MainFrom main, Tag_advocabularyFont font)
        {
            main.FontForm.ShowFontList();
        }
    }
}
