/*
 * A dockable output panel that shows log text in a read-only rich text box, colouring each
 * appended piece and trimming the oldest line once the text grows large. Calls from other threads
 * are sent back through Invoke using the delegates stored in the constructor. The two error-list
 * methods clear the box and write one line per error, recording each error in Lists. A
 * double-click maps the caret's line back to its entry, then either runs the control error's
 * select command or passes the event location to eventEdit. Escape asks main to show the output
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenneTro.FunctionInterface;
using ZenneTro.Util;
using ZenneTro.ProjectInfo;

namespace HMI.From.FormChild
{
    public class OutputForm : WeifenLuo.WinFormsUI.Docking.DockContent, IUpdateInfo
    {
        /// <summary>
        /// Built once in the constructor so Invoke from worker threads can re-enter UpdateRtbLog
        /// and ClearLogInfo on the UI thread.
        /// </summary>
        delegate void UpdateLogInfoDelegate(string str, Color color);
        delegate void ClearLogDelegate();

        UpdateLogInfoDelegate updateLogInfo;
        ClearLogDelegate clearLog;
        /// <summary>
        /// The error entries, in the order of their lines; cleared with the text.
        /// </summary>
        List<ListBoxItem> Lists;
        MainFrom main = null;
        /// <summary>
        /// Receives page, control and event ids plus the line less one when an event error line is
        /// double-clicked.
        /// </summary>
        IEventEdit eventEdit;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip cms_RightKey;
        private System.Windows.Forms.ToolStripMenuItem 清空ToolStripMenuItem;
        private HMI.MyControl.MRichTextBox.M_RichTextBox rtb_LogInfo;

        public OutputForm(MainFrom mainFrom, IEventEdit eventEdit)
        {
            InitializeComponent();
            this.main = mainFrom;
            this.eventEdit = eventEdit;
            updateLogInfo = new UpdateLogInfoDelegate(UpdateRtbLog);
            clearLog = new ClearLogDelegate(ClearLogInfo);
            Lists = new List<ListBoxItem>();

        }
        /// <summary>
        /// Off the UI thread the call re-enters itself through Invoke and waits. On it, the caret
        /// goes to the end with a zero-length selection, so the chosen colour applies only to the
        /// appended text.
        /// </summary>
        private void UpdateRtbLog(string str, Color color)
        {
            if (rtb_LogInfo.InvokeRequired)
            {
                rtb_LogInfo.Invoke(updateLogInfo, str, color);
            }
            else
            {
                // Above about 1,024,000 characters, the first line is trimmed per append before
                // the new text goes in.
                if (rtb_LogInfo.TextLength > 1024000)//清除第一行信息
                {
                    // With no newline, IndexOf gives -1, so secondLineStart is 0 and nothing is
                    // removed.
                    int secondLineStart = rtb_LogInfo.Text.IndexOf('\n') + 1;//获取第2行信息
                    rtb_LogInfo.SelectionStart = 0;
                    rtb_LogInfo.SelectionLength = secondLineStart;//设置选定长度
                    rtb_LogInfo.SelectedText = "";//将选定内容替换，此处为空串
                }
                // The box stays read-only except while this method writes to it, so the user
                // cannot type into the log.
                rtb_LogInfo.ReadOnly = false;
                // For example, with TextLength 10 the selection is at 10, length 0, and the next
                // text written there takes the colour.
                rtb_LogInfo.Select(rtb_LogInfo.TextLength, 0);//光标的位置
                rtb_LogInfo.SelectionColor = color;
                rtb_LogInfo.AppendText(str);
                rtb_LogInfo.ScrollToCaret(); //滚动到控件光标处
                rtb_LogInfo.ReadOnly = true;
            }
        }

        public void UpdateLogInfo(string str)
        {
            UpdateRtbLog(str, Color.Black);

        }

        public void UpdateLogInfo(object obj, Color color)
        {
            // obj must not be null, since its ToString is called.
            UpdateRtbLog(obj.ToString(), color);
        }


        public void UpdateLogInfoEnd(string str, Color color)
        {
            if (rtb_LogInfo.InvokeRequired)
            {
                rtb_LogInfo.Invoke(updateLogInfo, str, color);
            }
            else
            {
                rtb_LogInfo.ReadOnly = false;
                rtb_LogInfo.Select(rtb_LogInfo.TextLength, 0);//光标的位置
                // Selects the last existing character (position 9 when TextLength is 10, or 0 for
                // an empty box) and colours it before appending, then moves back to the end for
                // scrolling.
                rtb_LogInfo.Select(Math.Max(0, rtb_LogInfo.TextLength - 1), 1);//光标的位置
                rtb_LogInfo.SelectionColor = color;
                rtb_LogInfo.AppendText(str);
                rtb_LogInfo.Select(rtb_LogInfo.TextLength, 0);//光标的位置
                rtb_LogInfo.ScrollToCaret(); //滚动到控件光标处
                rtb_LogInfo.ReadOnly = true;
            }
        }

        public void UpdateLogInfo(string str, Color color)
        {
            UpdateRtbLog(str, color);
        }

        private void ClearLogInfo()
        {
            rtb_LogInfo.ReadOnly = false;
            // The text and Lists are cleared together so that line n and entry n keep matching.
            rtb_LogInfo.Clear();
            Lists.Clear();
            rtb_LogInfo.ReadOnly = true;
        }

        public void Clear()
        {
            // Invoke runs ClearLogInfo synchronously whether or not the caller is on the UI
            // thread.
            rtb_LogInfo.Invoke(clearLog);
        }

        /// <summary>
        /// Turns the caret position into a 1-based line number to match the Line of control errors
        /// and the place of event errors.
        /// </summary>
        private void rtb_LogInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetLineFromCharIndex is zero-based: a caret on the third line gives 2, so linenumber
            // is 3.
            int linenumber = GetLineIndex() + 1;
            foreach (ListBoxItem item in Lists)
            {
                if (item.Obj is ControlResErrInfo)
                {
                    // Control errors match on their own Line; the first match selects its target
                    // and ends the loop.
                    if (((ControlResErrInfo)item.Obj).Line == linenumber)
                    {
                        ((ControlResErrInfo)item.Obj).DoSelectCommand();
                        break;
                    }
                }
                if (item.Obj is EventErrorInfo)
                {
                    if (Lists.IndexOf(item) + 1 == linenumber)
                    {
                        eventEdit.SetEvent((((EventErrorInfo)item.Obj).page_id), ((EventErrorInfo)item.Obj).control_id, ((EventErrorInfo)item.Obj).event_id, ((EventErrorInfo)item.Obj).line - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one line to the log.
        /// </summary>
        public void Log(string text)
        {
            // The CRLF makes each call one line, written in black.
            UpdateLogInfo(text + "\r\n");
        }

        /// <summary>
        /// The output panel lets a running refresh go on while it is open.
        /// </summary>
        public bool DownProTextFlag
        {
            // Stays true until the form is disposed.
            get { return !IsDisposed; }
        }

        public void SetProTextInfo(int progress)
        {
            Log(progress.ToString());
        }

        /// <summary>
        /// Shows the panel (this box is its content); with activate the box takes the focus.
        /// </summary>
        public void SetContent(RichTextBox content, bool activate)
        {
            if (DockPanel == null || IsHidden)
            {
                // Asks main to show the panel when it is not docked or is hidden.
                main.ShowOutputForm();
            }
            if (activate)
            {
                content.Focus();
            }
        }

        private int GetLineIndex()
        {
            return rtb_LogInfo.GetLineFromCharIndex(rtb_LogInfo.SelectionStart);
        }
        /// <summary>
        /// Each error is written as exactly one line, after the log is cleared, so the n-th entry of
        /// Lists is on line n.
        /// </summary>
        public void UpdateControlEvent(List<EventErrorInfo> errorInfos)
        {
            main.outputWindow.SetContent(rtb_LogInfo, false);
            main.outputWindow.Clear();
            foreach (var data in errorInfos)
            {
                rtb_LogInfo.AppendText(data.content + "\r\n");
                Lists.Add(new ListBoxItem(data, Color.DeepSkyBlue));
            }

        }

        /// <summary>
        /// Does the same reset as ClearLogInfo, directly, since menu clicks already run on the UI
        /// thread.
        /// </summary>
        private void 清空ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_LogInfo.ReadOnly = false;
            rtb_LogInfo.Clear();
            Lists.Clear();
            rtb_LogInfo.ReadOnly = true;
        }


        public void UpdateControlResErrInfolEvent(List<ControlResErrInfo> infos)
        {
            // Same layout as for event errors, but the text comes from ToString and double-clicks
            // match by Line.
            main.outputWindow.SetContent(rtb_LogInfo, false);
            main.outputWindow.Clear();
            foreach (var data in infos)
            {
                rtb_LogInfo.AppendText(data.ToString() + "\r\n");
                Lists.Add(new ListBoxItem(data, Color.DeepSkyBlue));
            }
        }

        private void rtb_LogInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                main.ShowOutputForm();
            }
        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Returning true marks Escape as handled; other keys go to the base handling.
                main.ShowOutputForm();
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A panel fills the form and the box fills the panel, with a one-item clear menu; the
        /// close button is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rtb_LogInfo = new HMI.MyControl.MRichTextBox.M_RichTextBox();
            this.cms_RightKey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.cms_RightKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rtb_LogInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 200);
            this.panel1.TabIndex = 0;
            // 
            // rtb_LogInfo
            // 
            this.rtb_LogInfo.BackColor = System.Drawing.SystemColors.Window;
            this.rtb_LogInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_LogInfo.ContextMenuStrip = this.cms_RightKey;
            this.rtb_LogInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_LogInfo.Location = new System.Drawing.Point(0, 0);
            this.rtb_LogInfo.Name = "rtb_LogInfo";
            this.rtb_LogInfo.ReadOnly = true;
            this.rtb_LogInfo.Size = new System.Drawing.Size(798, 198);
            this.rtb_LogInfo.TabIndex = 0;
            this.rtb_LogInfo.Text = "";
            this.rtb_LogInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtb_LogInfo_KeyDown);
            this.rtb_LogInfo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rtb_LogInfo_MouseDoubleClick);
            // 
            // cms_RightKey
            // 
            this.cms_RightKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空ToolStripMenuItem});
            this.cms_RightKey.Name = "cms_RightKey";
            this.cms_RightKey.Size = new System.Drawing.Size(101, 26);
            // 
            // 清空ToolStripMenuItem
            // 
            this.清空ToolStripMenuItem.Name = "清空ToolStripMenuItem";
            this.清空ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.清空ToolStripMenuItem.Text = "清空";
            this.清空ToolStripMenuItem.Click += new System.EventHandler(this.清空ToolStripMenuItem_Click);
            // 
            // OutputForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 200);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Name = "OutputForm";
            this.ShowIcon = false;
            this.Text = "输出";
            this.panel1.ResumeLayout(false);
            this.cms_RightKey.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Pairs an error object with a colour; Obj is type-checked on double-click to pick the
    /// handler.
    /// </summary>
    class ListBoxItem
    {
        private object obj = null;
        private Color color;
        public ListBoxItem(object obj, Color color)
        {
            Obj = obj;
            Color = color;
        }

        public object Obj { get => obj; set => obj = value; }
        public Color Color { get => color; set => color = value; }
    }
}
