/*
 * Shows a 200 by 100 toolbar whose buttons do no editing themselves: each click only raises an
 * event for the host to handle. The command button opens a menu of API items, and each item's Tag
 * string becomes a BlockDefine that is sent through InsertAPIEvent. The host can add a row of its
 * own items below the Find button, placed left to right in call order. The lock state lives in
 * _lock, which the lock button flips and SetLock sets.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Doc;
using XZ.Edit.Interfaces;

namespace HMI.From.FormChild.EventEdit.EventFormControl
{
    public partial class EventEditMenu : UserControl
    {
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint cButtons, uint dwExtraInfo);

        /// <summary>
        /// NoteEvent, CancleNoteEvent, FindEvent and LockEvent are all raised with null args, so
        /// their handlers must not read e.
        /// </summary>
        public event EventHandler NoteEvent;
        private void OnNoteEvent(EventArgs eventArgs)
        {
            NoteEvent?.Invoke(this, eventArgs);
        }

        public event EventHandler CancleNoteEvent;
        private void OnCancleNoteEvent(EventArgs e)
        {
            CancleNoteEvent?.Invoke(this, e);
        }


        public event EventHandler InsertAPIEvent;
        private void OnInsertAPIEvent(EventArgs e)
        {
            InsertAPIEvent?.Invoke(this, e);
        }

        public event EventHandler FindEvent;
        private void OnFindEvent(EventArgs e)
        {
            FindEvent?.Invoke(this, e);
        }

        public event EventHandler LockEvent;
        private void OnLockEvent(EventArgs e)
        {
            LockEvent?.Invoke(this, e);
        }

        /// <summary>
        /// Flipped by btn_Lock_Click and written by SetLock; handlers of LockEvent read it to learn
        /// the new state.
        /// </summary>
        public bool _lock = false;
        private IEdit edit;
        private int menuLeft;

        public IEdit Edit
        {
            get => edit; set => edit = value;
        }

        public EventEditMenu()
        {
            InitializeComponent();
            // 左键按下时模拟右键单击，弹出指令菜单
            btn_Cmd.MouseDown += (o, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The designer sets contextMenu as btn_Cmd's ContextMenuStrip, so the
                    // simulated click opens it at the cursor.
                    mouse_event(0x0008 | 0x0010, 0, 0, 0, 0);
                }
            };
        }

        private void btn_Note_Click(object sender, EventArgs e)
        {
            OnNoteEvent(null);
        }

        private void btn_CancleNote_Click(object sender, EventArgs e)
        {
            OnCancleNoteEvent(null);
        }

        private void btn_Cmd_Click(object sender, EventArgs e)
        {
        }

        private void Api_Click(object o,EventArgs e)
        {
            if ((o as ToolStripMenuItem) == null) return;
            // For example, the 换页 item's Tag "Page.PageSet" becomes the BlockDefine that
            // InsertAPIEvent handlers receive as their args.
            BlockDefine bd = new BlockDefine((o as ToolStripMenuItem).Tag as string);
            OnInsertAPIEvent(bd);
            contextMenu.Close();
        }

        private void Init() {
            FlashText.formula.Intellisense2 group = new FlashText.formula.Intellisense2();

        }

        private void btn_Find_Click(object sender, EventArgs e)
        {
            OnFindEvent(null);
        }

        private void btn_Lock_Click(object sender, EventArgs e)
        {
            // Only the flag changes here; the button image is updated only by SetLock.
            _lock = !_lock;
            OnLockEvent(null);
        }

        /// <summary>
        /// Adds an item to the row under the buttons; a click on it runs click with the item as
        /// the sender.
        /// </summary>
        public void AddMenu(string text, EventHandler click)
        {
            MenuItem item = new MenuItem { AutoSize = true, Padding = new Padding(2, 4, 2, 4), ForeColor = SystemColors.ControlText, Text = text };
            item.Click += click;
            AddToMenuRow(item);
        }

        /// <summary>
        /// A line that parts the last item from the next.
        /// </summary>
        public void AddMenuLineToRightTop()
        {
            AddToMenuRow(new Label { BackColor = Color.Gray, Size = new Size(1, 20), Margin = new Padding(0) });
        }

        private void AddToMenuRow(Control control)
        {
            // menuLeft starts at 0 and moves to each control's right edge; for example, a 40 px
            // item is placed at (0, 100) and the next one starts at x = 40.
            control.Location = new Point(menuLeft, btn_Find.Bottom);
            Controls.Add(control);
            menuLeft = control.Right;
            // The control grows to fit the new row and never shrinks.
            Size = new Size(Math.Max(Width, menuLeft), Math.Max(Height, control.Bottom));
        }

        /// <summary>
        /// Opens the API menu under its button.
        /// </summary>
        public void ShowApiMenu()
        {
            // Unlike the mouse path, the menu opens at a fixed spot just below the button.
            contextMenu.Show(btn_Cmd, new Point(0, btn_Cmd.Height));
        }

        public void SetLock(bool _lock) {
            this._lock = _lock;
            this.btn_Lock.Image = _lock ? Res.Properties.Resources.Lock_ : Res.Properties.Resources.UnLock_;
        }
    }
}
