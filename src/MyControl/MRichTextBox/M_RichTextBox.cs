using System.Windows.Forms;

namespace HMI.MyControl.MRichTextBox
{
    /// <summary>
    /// The output panel's log box.
    /// </summary>
    public class M_RichTextBox : RichTextBox
    {
    }
}
