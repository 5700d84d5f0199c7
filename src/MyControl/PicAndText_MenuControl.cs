using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// A tool button of the tool windows: a framed box with its caption.
    /// </summary>
    public class PicAndText_MenuControl : UserControl
    {
        public PicAndText_MenuControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
