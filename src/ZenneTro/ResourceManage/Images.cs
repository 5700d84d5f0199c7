using System.Windows.Forms;

namespace ZenneTro.ResourceManage
{
    public static class Images
    {
        /// <summary>
        /// Asks for one or more picture files; null when the dialog is cancelled.
        /// </summary>
        public static string[] AddImgFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Title = "添加图片";
                dialog.Filter = "图片(*.gif,*.jpg,*.png,*.jpeg,*.bmp)|*.gif;*.jpg;*.png;*.jpeg;*.bmp";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileNames : null;
            }
        }
    }
}
