using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace HMI.From.ResourcesAttrForm
{
    /// <summary>
    /// How pictures are compressed when they are written: JPEG at a quality from 1 to 100, or
    /// PNG.
    /// </summary>
    public class PicSetting
    {
        public int PicQualityValue { get; set; } = 90;

        public string Encoder { get; set; } = "JPEG";

        /// <summary>
        /// The extension of the files this setting writes.
        /// </summary>
        public string Extension
        {
            get { return Encoder == "PNG" ? ".png" : ".jpg"; }
        }

        public void Save(Image image, string path)
        {
            if (Encoder == "PNG")
            {
                image.Save(path, ImageFormat.Png);
                return;
            }
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)PicQualityValue);
                image.Save(path, codec, parameters);
            }
        }
    }
}
