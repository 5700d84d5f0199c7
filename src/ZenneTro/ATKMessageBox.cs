/*
 * Shows a warning box titled HMI with one OK button, its text looked up by info type.
 */
using System.Windows.Forms;

namespace ZenneTro
{
    public static class ATKMessageBox
    {
        public static DialogResult ShowWarning(FormLanguage.INFOTYPE type)
        {
            return MessageBox.Show(FormLanguage.GetLanguageText(type), "HMI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
