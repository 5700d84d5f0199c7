using System.Drawing;

namespace HMI.MyControl
{
    public partial class ShowPicAndTxt
    {
        /// <summary>
        /// How the picture and the caption are laid out.
        /// </summary>
        public PicShowModel Model { get; set; } = PicShowModel.DisposeImg;

        /// <summary>
        /// The id that a CustomPanel parent takes as its selection when the tile is pressed.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// What a click opens: a web address or a file; none when empty.
        /// </summary>
        public string LinkUrl { get; set; }

        public Image DefalultImg
        {
            get { return pic_Image.Image; }
            set { pic_Image.Image = value; }
        }

        public string ShowText
        {
            set { lab_txt.Text = value; }
        }
    }
}
