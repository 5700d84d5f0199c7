using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    public partial class UpdateLogInfo_Lab
    {
        /// <summary>
        /// Label-based counterpart of UpdateLogInfo; it has no delete-last variant.
        /// </summary>
        private UpdateLogInfoDelegate updateLogInfo;
        private Label lab_LogInfo;
        private Form mainForm;

        /// <summary>
        /// Only stores the form and the label; neither is checked for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateLogInfo_Lab(Form main, Label lab_LogInfo)
        {
            this.lab_LogInfo = lab_LogInfo;
            this.mainForm = main;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateRtbLog(string str, System.Drawing.Color color)
        {
            return;
        }

        /// <summary>
        /// Leaves the label text unchanged for any input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void LogInfo(string str)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str, bool b)
        {
            return;
        }

        /// <summary>
        /// Applies neither the text nor the colour to the label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfo(string str, System.Drawing.Color color)
        {
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogInfoNewLine(string str)
        {
            return;
        }

        /// <summary>
        /// Shows nothing, whatever the colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DebugInfo(string str, System.Drawing.Color color)
        {
            return;
        }

        /// <summary>
        /// The label keeps its current text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cv()
        {
            return;
        }
    }

}
