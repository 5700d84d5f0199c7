using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Lang = HMI.OtherFunction.AppConfigInfo.Language;

namespace HMI.Utils
{
    public partial class UpdateLogInfo
    {
        /// <summary>
        /// Two delegate fields: one for appending a line, one for replacing the last line.
        /// </summary>
        private UpdateLogInfoDelegate updateLogInfo;
        private UpdateLogInfo_DelLastDelegate updateLogInfoDelLast;
        private RichTextBox rtb_LogInfo;
        private Form mainForm;

        /// <summary>
        /// The bar that the progress of a transfer moves.
        /// </summary>
        internal UpdateBar UpdateBar;

        // The last line is a progress line that the next one replaces; the size of the transfer.
        private bool lastLineInPlace;
        private int planTotal;

        /// <summary>
        /// Stores the form and the RichTextBox; neither is checked for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateLogInfo(Form main, RichTextBox rtb_LogInfo)
        {
            this.rtb_LogInfo = rtb_LogInfo;
            this.mainForm = main;
            this.updateLogInfo = new UpdateLogInfoDelegate(UpdateRtbLog);
            this.updateLogInfoDelLast = new UpdateLogInfo_DelLastDelegate(UpdateRtbLogDelLast);
        }

        public UpdateLogInfo(RichTextBox rtb_LogInfo) : this(null, rtb_LogInfo)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRtbLog(string str, System.Drawing.Color color)
        {
            this.rtb_LogInfo.SelectionStart = this.rtb_LogInfo.TextLength;
            this.rtb_LogInfo.SelectionColor = color;
            this.rtb_LogInfo.AppendText(str + "\n");
            this.rtb_LogInfo.ScrollToCaret();
        }

        /// <summary>
        /// Kept separate from UpdateRtbLog because it targets the last line rather than appending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRtbLogDelLast(string str, System.Drawing.Color color)
        {
            if (this.lastLineInPlace)
            {
                string text = this.rtb_LogInfo.Text;
                int start = text.LastIndexOf('\n', text.Length - 2) + 1;
                this.rtb_LogInfo.Select(start, text.Length - start);
                this.rtb_LogInfo.SelectedText = "";
            }
            UpdateRtbLog(str, color);
        }

        /// <summary>
        /// Leaves the text box unchanged for any string, including null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str)
        {

        }

        /// <summary>
        /// Removes and writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfoDelLast(string str)
        {

        }

        /// <summary>
        /// The flag has no effect and nothing is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str, bool b)
        {
            return;
        }

        /// <summary>
        /// Appends the text as a line in the colour, from any thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str, System.Drawing.Color color)
        {
            this.rtb_LogInfo.Invoke(this.updateLogInfo, str, color);
            this.lastLineInPlace = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfoDelLast(string str, System.Drawing.Color color)
        {
            this.rtb_LogInfo.Invoke(this.updateLogInfoDelLast, str, color);
            this.lastLineInPlace = true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfoNewLine(string str)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DebugInfo(string str, System.Drawing.Color color)
        {
            return;
        }

        /// <summary>
        /// The text box keeps its contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cu()
        {
            return;
        }

        // What the download reports, and the questions it asks the operator. There is no text table:
        // a message is its key.
        public string IsNeedDown = "IsNeedDown";
        public string UnChanged = "UnChanged";
        public string ForceExit = "ForceExit";
        public string ERR = "ERR";
        public string drok = "DOWN_OK";

        public class ShowLogForm
        {
            public string ShowForm_DownloadModelNotChanged = "DownloadModelNotChanged";
            public string ShowForm_DownloadModelChanged = "DownloadModelChanged";
            public string ShowForm_UnChanged_NotDown = "UnChanged_NotDown";
            public string ShowForm_UnChanged_NeedDown = "UnChanged_NeedDown";
            public string ShowForm_DevicePattern_IsInvalid = "DevicePattern_IsInvalid";
            public string ShowForm_HmiChangeBaudFail = "HmiChangeBaudFail";
            public string FormData = "{0}";
        }

        /// <summary>
        /// The dialogs of the download are asked through the log itself.
        /// </summary>
        public UpdateLogInfo LogForm
        {
            get { return this; }
        }

        /// <summary>
        /// The format of a message in the given language.
        /// </summary>
        public string this[Lang lang]
        {
            get { return "{0}"; }
        }

        /// <summary>
        /// Asks the operator, on the window's thread, in a box that the download waits for.
        /// </summary>
        public DialogResult FormShowLog(string text)
        {
            Form owner = this.rtb_LogInfo.FindForm();
            return (DialogResult)this.rtb_LogInfo.Invoke(new System.Func<DialogResult>(() => MessageBox.Show(owner, text, owner.Text, MessageBoxButtons.OKCancel)));
        }

        public void ForDownLoad(bool ok, string msg)
        {
            LogInfo(msg, ok ? Color.Green : Color.Red);
        }

        public void ForDownLoad(bool ok, string msg, string detail)
        {
            ForDownLoad(ok, msg + detail);
        }

        /// <summary>
        /// Start (ok) of a transfer of the given size, or where a transfer failed.
        /// </summary>
        public void ForPlan(bool ok, int value)
        {
            if (ok)
            {
                this.planTotal = value;
                ForPlan(0, value);
            }
            else
            {
                LogInfo(value + "/" + this.planTotal, Color.Red);
            }
        }

        /// <summary>
        /// Bytes sent of all: the bar and the progress line follow.
        /// </summary>
        public void ForPlan(int cur, int total)
        {
            this.UpdateBar.Value = total > 0 ? (int)(100L * cur / total) : 0;
            LogInfoDelLast(cur + "/" + total, Color.Black);
        }

        public void ForChange(string state)
        {
            if (state != null)
            {
                LogInfo(state, Color.Black);
            }
        }

        /// <summary>
        /// Seconds left to wait for the device.
        /// </summary>
        public void ForDown(int seconds)
        {
            LogInfoDelLast(seconds.ToString(), Color.Black);
        }

        public void ClearUpdateBar()
        {
            this.UpdateBar.Value = 0;
            this.planTotal = 0;
        }

        /// <summary>
        /// Ends the current entry: the next message starts a line of its own.
        /// </summary>
        public void ClearLogInfo()
        {
            this.lastLineInPlace = false;
        }
    }

    delegate void UpdateLogInfoDelegate(string str, Color color);
    delegate void UpdateLogInfo_DelLastDelegate(string str, Color color);

}
