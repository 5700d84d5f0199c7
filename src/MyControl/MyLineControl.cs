using System.Drawing;
using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// A separator line across the middle of the control.
    /// </summary>
    public class MyLineControl : Control
    {
        private Color color = Color.Gray;
        private float lineHeight;
        private float lineWidth;

        public MyLineControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public Color Color
        {
            get { return color; }
            set { color = value; Invalidate(); }
        }

        /// <summary>
        /// Thickness of the line; 0 draws one pixel.
        /// </summary>
        public float LineHeight
        {
            get { return lineHeight; }
            set { lineHeight = value; Invalidate(); }
        }

        /// <summary>
        /// Length of the line, centred; 0 draws the whole width.
        /// </summary>
        public float LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float width = lineWidth > 0 ? lineWidth : Width;
            float x = (Width - width) / 2;
            using (Pen pen = new Pen(color, lineHeight > 0 ? lineHeight : 1))
            {
                e.Graphics.DrawLine(pen, x, Height / 2f, x + width, Height / 2f);
            }
        }
    }
}
