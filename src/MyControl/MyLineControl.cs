using System;
using System.Drawing;
using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// A separator line, across the middle of the control unless lineLocation says otherwise.
    /// </summary>
    public class MyLineControl : Control
    {
        private Color color = Color.Gray;
        private float lineHeight;
        private float lineWidth;
        private LinePoint linePoint = LinePoint.Center;
        private int min;
        private int max = 100;
        private int value;

        /// <summary>
        /// Raised when Value changes, if IsCreateEvn is set.
        /// </summary>
        public event EventHandler ValueChanged;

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
        /// Length of the line; 0 draws the whole width (height for LinePoint.Top).
        /// </summary>
        public float LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return Color; }
            set { Color = value; }
        }

        public int LineSize
        {
            get { return (int)LineHeight; }
            set { LineHeight = value; }
        }

        public LinePoint lineLocation
        {
            get { return linePoint; }
            set { linePoint = value; Invalidate(); }
        }

        /// <summary>
        /// A vertical line runs from the top, as LinePoint.Top.
        /// </summary>
        public Direction Direction
        {
            get { return linePoint == LinePoint.Top ? Direction.Vertical : Direction.Horizontal; }
            set { lineLocation = value == Direction.Vertical ? LinePoint.Top : LinePoint.Center; }
        }

        public int LoopCount { get; set; }

        public int Min
        {
            get { return min; }
            set { min = value; Value = this.value; }
        }

        public int Max
        {
            get { return max; }
            set { max = value; Value = this.value; }
        }

        /// <summary>
        /// A position between Min and Max, kept inside them.
        /// </summary>
        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(min, Math.Min(max, value));
                if (v != this.value)
                {
                    this.value = v;
                    if (IsCreateEvn)
                    {
                        ValueChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }

        public bool IsCreateEvn { get; set; } = true;

        public bool IsCreateCtrl { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(color, lineHeight > 0 ? lineHeight : 1))
            {
                if (linePoint == LinePoint.Top)
                {
                    e.Graphics.DrawLine(pen, Width / 2f, 0, Width / 2f, lineWidth > 0 ? lineWidth : Height);
                    return;
                }
                float width = lineWidth > 0 ? lineWidth : Width;
                float x = linePoint == LinePoint.Left ? 0 : linePoint == LinePoint.Right ? Width - width : (Width - width) / 2;
                e.Graphics.DrawLine(pen, x, Height / 2f, x + width, Height / 2f);
            }
        }
    }
}
