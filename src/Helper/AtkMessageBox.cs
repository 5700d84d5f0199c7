using System.Windows.Forms;

namespace HMI.Helper
{
    public static class AtkMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }
    }
}
