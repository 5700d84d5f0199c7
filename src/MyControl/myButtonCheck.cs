using System;
using System.Drawing;
using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// A check box drawn as a box and its caption; a click flips CheckStatus before Click is raised.
    /// </summary>
    public class myButtonCheck : Control
    {
        private CheckStyle checkStatus = CheckStyle.UncheA;

        public myButtonCheck()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        public CheckStyle CheckStatus
        {
            get { return checkStatus; }
            set { checkStatus = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            CheckStatus = checkStatus == CheckStyle.ChecA ? CheckStyle.UncheA : CheckStyle.ChecA;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(2, (Height - 14) / 2, 14, 14);
            e.Graphics.DrawRectangle(Pens.Gray, box);
            if (checkStatus == CheckStyle.ChecA)
            {
                e.Graphics.FillRectangle(Brushes.DodgerBlue, box.X + 3, box.Y + 3, 9, 9);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(22, 0, Width - 22, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
