using System.Drawing;
using ZenneTro.ZenneTroPage;

namespace ZenneTro.Forms
{
    public static class HBF_UIChooseManageForm
    {
        /// <summary>
        /// Draws the page, scaled from the screen size into the rectangle's size, as the page's new
        /// thumbnail; without withControls only its background.
        /// </summary>
        public static void UpdateThumb(Size screen, ATKPageUIList page, Rectangle rect, int quality, bool withControls, PageStyle style)
        {
            if (rect.Width <= 0 || rect.Height <= 0 || screen.Width <= 0)
            {
                return;
            }
            Bitmap thumb = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(thumb))
            {
                float scale = rect.Width / (float)screen.Width;
                if (withControls)
                {
                    page.Draw(g, scale, style.ThumbFont);
                }
                else
                {
                    g.FillRectangle(Brushes.White, 0, 0, page.size.Width * scale, page.size.Height * scale);
                }
            }
            page.Thumb = thumb;
        }
    }
}
