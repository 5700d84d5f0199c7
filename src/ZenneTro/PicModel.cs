using System.ComponentModel;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using ZenneTro.ResourceManage;

namespace ZenneTro
{
    /// <summary>
    /// A picture of the project: its file, its pixel size and the size it is shown at, and where
    /// the picture panels draw it. Saved with the project; the images are read from the file.
    /// </summary>
    public class PicModel
    {
        /// <summary>
        /// Width and height of a tile in the picture dialog.
        /// </summary>
        public static int STW_B = 200;
        public static int STH_B = 120;

        private Image img;
        private int width;
        private int height;
        private int imageWidth;
        private int imageHeight;

        public int PicID { get; set; }

        /// <summary>
        /// The file's name, which is also the picture's name.
        /// </summary>
        public string Name { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public string PicName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// Full path of the file.
        /// </summary>
        public string Path { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public string Picpath
        {
            get { return Path; }
        }

        /// <summary>
        /// Pixel size of the file. The first size given is also the size the picture is shown at.
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; imageWidth = imageWidth > 0 ? imageWidth : value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; imageHeight = imageHeight > 0 ? imageHeight : value; }
        }

        /// <summary>
        /// The size the picture is shown at.
        /// </summary>
        public int ImageWidth
        {
            get { return imageWidth; }
            set { imageWidth = value; }
        }

        public int ImageHeight
        {
            get { return imageHeight; }
            set { imageHeight = value; }
        }

        /// <summary>
        /// The image at its shown size, read from the file when first needed.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public Image Img
        {
            get
            {
                if (img == null && File.Exists(Path) && ImageWidth > 0 && ImageHeight > 0)
                {
                    img = new MagicLibResource().ResImg(Path, new Size(ImageWidth, ImageHeight));
                }
                return img;
            }
            set { img = value; }
        }

        /// <summary>
        /// The image as the picture dialog holds it.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public Bitmap Pic { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public bool Select { get; set; }

        /// <summary>
        /// 0 normal, 1 selected, 2 under the mouse (picture dialog).
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public int State { get; set; }

        /// <summary>
        /// Where the library panel draws the tile.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public Rectangle Bounds { get; set; }

        /// <summary>
        /// Where the picture dialog draws the tile, and the tile's size there.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public int LX { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public int LY { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public int sw
        {
            get { return STW_B; }
        }

        [JsonIgnore]
        [Browsable(false)]
        public int sh
        {
            get { return STH_B + 60; }
        }

        public Point ShowLocation { get; set; }
    }
}
