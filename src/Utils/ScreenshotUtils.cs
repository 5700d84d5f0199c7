/*
 * Copies a screen rectangle, given in screen coordinates, into a new bitmap of the same size,
 * which the caller must dispose.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace HMI.Utils
{
    class ScreenshotUtils
    {
        public static Bitmap ScreenBmp(Rectangle rect)
        {

            Bitmap bitmap = new Bitmap(rect.Width, rect.Height);
            //从一个继承自Image类的对象中创建Graphics对象  
            Graphics g = Graphics.FromImage(bitmap);
            g.CopyFromScreen(new Point(rect.X, rect.Y), new Point(0, 0), new Size(rect.Width, rect.Height));
            g.Dispose();

            return bitmap;
        }
    }
}
