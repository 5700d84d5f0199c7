using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HMI.From.ResourcesAttrForm;
using ZenneTro;

namespace HMI.From.ResourcesForm
{
    /// <summary>
    /// Compresses one picture: on OK a copy at the chosen quality and format is written beside
    /// its file, and SelectNewPath names it.
    /// </summary>
    public class ComPressForm : ShowPicSetForm
    {
        private PicModel pic;

        public ComPressForm()
            : base(null)
        {
        }

        public string SelectNewPath { get; private set; }

        public void SetPicModel(PicModel pic)
        {
            this.pic = pic;
            Text = "设置压缩质量 - " + pic.Name;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult == DialogResult.OK)
            {
                PicSetting setting = PicSetting;
                SelectNewPath = Path.Combine(Path.GetDirectoryName(pic.Path), Path.GetFileNameWithoutExtension(pic.Path) + "_" + setting.PicQualityValue + setting.Extension);
                using (Image image = Image.FromFile(pic.Path))
                {
                    setting.Save(image, SelectNewPath);
                }
            }
        }
    }
}
