namespace ZenneTro
{
    /// <summary>
    /// A font at a size that the project uses; is_global 1 marks a global font.
    /// </summary>
    public class ATKUsedFontInfo
    {
        public int fontID { get; set; }

        public int size { get; set; }

        public int is_global { get; set; }
    }

    /// <summary>
    /// A used font with its cache mode ("Full": every glyph cached, "Flash"); none for a font
    /// cached as its texts need.
    /// </summary>
    public class Tag_advocabularyFont : ATKUsedFontInfo
    {
        public string mode { get; set; }
    }
}
