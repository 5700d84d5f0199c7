using System.Windows.Forms;

namespace HMI.MyControl.ImagelistControl
{
    partial class PagesShowControl
    {
        private TabControl tabCtrlPages;
    }
}
