using System.Drawing;

namespace ZenneTro.ZenneTroPage
{
    /// <summary>
    /// The fonts the page list draws with.
    /// </summary>
    public class PageStyle
    {
        public Font DefFont_13 { get; } = new Font(FontFamily.GenericSansSerif, 9.75f);

        public Font ThumbFont { get; } = new Font(FontFamily.GenericSansSerif, 6f);
    }
}
