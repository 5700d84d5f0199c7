using System.Linq;
using System.Windows.Forms;
using HMI.From.FormFileMenu;

namespace HMI.From.FormCM.FormCMSysTem
{
    /// <summary>
    /// The start page: recent projects and browsing for one (FormFileMenu_Open).
    /// </summary>
    public class HomeForm : DummyControlForm
    {
        private readonly MainFrom main;

        public HomeForm(MainFrom main) : base(new FormFileMenu_Open(main))
        {
            this.main = main;
            Text = "开始";
            Controls.OfType<FormFileMenu_Open>().First().FormClosed += OpenForm_Closed;
        }

        /// <summary>
        /// Browsing closes the open form: the start page goes with it and is ready again for its
        /// next showing.
        /// </summary>
        private void OpenForm_Closed(object sender, FormClosedEventArgs e)
        {
            Controls.Remove((Control)sender);
            Hide();
            FormFileMenu_Open open = new FormFileMenu_Open(main);
            open.FormClosed += OpenForm_Closed;
            Host(open);
        }
    }
}
