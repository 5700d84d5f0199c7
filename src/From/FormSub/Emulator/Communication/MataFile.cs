using System.Drawing;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// The emulator's screen: the last picture of the page, none after a clear.
    /// </summary>
    class MataFile
    {
        private Image img;

        public Image GetImg()
        {
            return img;
        }

        public void SetImg(Image img)
        {
            this.img = img;
        }

        public void ClearImg()
        {
            img = null;
        }
    }

    static class EmulatorImage
    {
        /// <summary>
        /// The picture scaled to fit size, kept in proportion and centred on black; null for none.
        /// </summary>
        public static Image GetEmulatorImage(this Graphics g, Image img, Point center, Size size, Point location)
        {
            if (img == null || size.Width <= 0 || size.Height <= 0)
            {
                return null;
            }
            float scale = System.Math.Min(size.Width / (float)img.Width, size.Height / (float)img.Height);
            Bitmap ret = new Bitmap(size.Width, size.Height);
            using (Graphics rg = Graphics.FromImage(ret))
            {
                rg.Clear(Color.Black);
                rg.DrawImage(img, (size.Width - img.Width * scale) / 2, (size.Height - img.Height * scale) / 2, img.Width * scale, img.Height * scale);
            }
            return ret;
        }
    }
}
