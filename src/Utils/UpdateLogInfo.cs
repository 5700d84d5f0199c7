using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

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
        /// Only stores the form and the RichTextBox; neither is checked for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateLogInfo(Form main, RichTextBox rtb_LogInfo)
        {
            this.rtb_LogInfo = rtb_LogInfo;
            this.mainForm = main;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRtbLog(string str, System.Drawing.Color color)
        {
            return;
        }

        /// <summary>
        /// Kept separate from UpdateRtbLog because it targets the last line rather than appending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRtbLogDelLast(string str, System.Drawing.Color color)
        {
            return;

        }

        /// <summary>
        /// As written, the text box is left unchanged for any string, including null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str)
        {

        }

        /// <summary>
        /// As written, nothing is removed or written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfoDelLast(string str)
        {

        }

        /// <summary>
        /// As written, the flag has no effect and nothing is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str, bool b)
        {
            return;
        }

        /// <summary>
        /// As written, neither text nor colour reaches the text box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str, System.Drawing.Color color)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfoDelLast(string str, System.Drawing.Color color)
        {
            return;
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
        /// As written, the text box keeps its contents.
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
    }

}
