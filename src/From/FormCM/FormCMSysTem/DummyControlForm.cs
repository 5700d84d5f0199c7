using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace HMI.From.FormCM.FormCMSysTem
{
    /// <summary>
    /// A dock panel that hosts a form as a control, filling it, under the form's title.
    /// </summary>
    public class DummyControlForm : DockContent
    {
        public DummyControlForm(Form content)
        {
            Text = content.Text.Length > 0 ? content.Text : content.Name;
            Host(content);
        }

        protected void Host(Form content)
        {
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            // Under Mono a form inside another waits for its own window to be mapped, which does
            // not happen while this panel's window is still being made: show it after that.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(content.Show));
            }
            else
            {
                HandleCreated += (s, e) => BeginInvoke(new Action(content.Show));
            }
        }
    }
}
