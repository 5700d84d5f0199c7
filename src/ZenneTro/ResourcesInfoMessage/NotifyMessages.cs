using System.Drawing;
using HMI;

namespace ZenneTro.ResourcesInfoMessage
{
    /// <summary>
    /// The messages of the resource panels, in the main window's status bar; warnings in red.
    /// </summary>
    public class NotifyMessages
    {
        private readonly MainFrom main;

        public NotifyMessages(MainFrom main)
        {
            this.main = main;
        }

        public void ShowMessage(string text, NotifyType type)
        {
            this.main.statusStrip.ForeColor = type == NotifyType.Warning ? Color.Red : SystemColors.ControlText;
            this.main.StatusInfo = text;
        }

        public void AddNotifyMessage(NotifyMessage message)
        {
            ShowMessage(message.Text, message.Type);
        }

        public void AddNotifyWarning(string text)
        {
            ShowMessage(text, NotifyType.Warning);
        }
    }
}
