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
        /// All toolbar events except InsertAPIEvent are raised with null EventArgs.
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

        public bool _lock = false;
        private IEdit edit;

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
                    // One call with both right-button flags sends a press and a release at the
                    // current cursor spot, since no move flag is set, so the button's own
                    // ContextMenuStrip opens.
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
            // The menu item's Tag, such as "Page.PageSet", names the command; a Tag that is not a
            // string reaches BlockDefine as null.
            BlockDefine bd = new BlockDefine((o as ToolStripMenuItem).Tag as string);
            // The BlockDefine travels as the EventArgs, so InsertAPIEvent handlers must cast it
            // back.
            OnInsertAPIEvent(bd);
            // The menu is closed after each insertion.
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
            // Only the flag flips here; the icon changes only through SetLock.
            _lock = !_lock;
            OnLockEvent(null);
        }

        public void SetLock(bool _lock) {
            // The parameter hides the field, so "this." is needed to store it.
            this._lock = _lock;
            this.btn_Lock.Image = _lock ? Res.Properties.Resources.Lock_ : Res.Properties.Resources.UnLock_;
        }
    }
}
