using System.Drawing;
using System.Reflection;

namespace ZenneTro
{
    /// <summary>
    /// The program's own pictures, by their resource name.
    /// </summary>
    public static class ATKRes
    {
        public static BitmapImage LoadBitmap(string name)
        {
            PropertyInfo property = typeof(HMI.Properties.Resources).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic);
            return new BitmapImage(property?.GetValue(null) as Bitmap);
        }
    }

    /// <summary>
    /// A picture that can be had at any size; it may hold none.
    /// </summary>
    public class BitmapImage
    {
        private readonly Bitmap bitmap;

        public BitmapImage(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public Image GetPhoto(int width, int height)
        {
            return bitmap == null ? null : new Bitmap(bitmap, width, height);
        }
    }
}
