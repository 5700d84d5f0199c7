using System.Drawing;

namespace ZenneTro.ResourceManage
{
    /// <summary>
    /// Reads pictures of the resource libraries.
    /// </summary>
    public class MagicLibResource
    {
        /// <summary>
        /// The picture in the file, drawn at the given size; the file is not kept open.
        /// </summary>
        public Image ResImg(string path, Size size)
        {
            using (Image image = Image.FromFile(path))
            {
                return new Bitmap(image, size);
            }
        }
    }
}
