using System;
using System.Drawing;
using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// A flat scroll bar: a track with a slider that is dragged, or moved a page by a click on the
    /// track, or a step by the mouse wheel. Value stays between Minimum and Maximum.
    /// </summary>
    public class MyScrollBar : Control
    {
        private int minimum;
        private int maximum = 100;
        private int value;
        private bool hot;
        private int dragOffset = -1;
        private FlatStyle flatStyle = FlatStyle.Flat;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Raised when the bar is shown or hidden.
        /// </summary>
        public event EventHandler VisChanageEvent;

        /// <summary>
        /// Takes the mouse wheel over the bar; without a handler the bar scrolls by itself.
        /// </summary>
        public event MouseEventHandler MouseWheelEvent;

        public MyScrollBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Direction Direction { get; set; } = Direction.Vertical;

        public Color BarColor { get; set; } = Color.Gainsboro;

        public Color SliderColor { get; set; } = Color.DarkGray;

        public Color SliderHotColor { get; set; } = Color.Gray;

        public Color ScrollPlaneColor
        {
            get { return BarColor; }
            set { BarColor = value; }
        }

        public Color ScrollColor
        {
            get { return SliderColor; }
            set { SliderColor = value; }
        }

        /// <summary>
        /// Length of the slider in pixels; 0 sizes it by LargeChange.
        /// </summary>
        public int SliderLength { get; set; }

        public bool DirectVisibale { get; set; }

        public bool Naughty { get; set; }

        public int SmallChange { get; set; } = 1;

        /// <summary>
        /// The part of the range that is seen at once: a click on the track moves by it.
        /// </summary>
        public int LargeChange { get; set; } = 10;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Value = this.value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Value = this.value; Invalidate(); }
        }

        public int Min
        {
            get { return Minimum; }
            set { Minimum = value; }
        }

        public int Max
        {
            get { return Maximum; }
            set { Maximum = value; }
        }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(Math.Max(minimum, maximum), value));
                if (v != this.value)
                {
                    this.value = v;
                    Invalidate();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Flat draws no border; the other styles a sunken one.
        /// </summary>
        public void SetStyle(FlatStyle style)
        {
            flatStyle = style;
            Invalidate();
        }

        public void SetOption(int max, int smallChange, int largeChange, int min)
        {
            SmallChange = smallChange;
            LargeChange = largeChange;
            Minimum = min;
            Maximum = max;
        }

        public void SetPageButtonEvent(MouseEventHandler handler)
        {
            MouseWheelEvent += handler;
        }

        /// <summary>
        /// One wheel notch moves one SmallChange, up the range for a positive Delta.
        /// </summary>
        public void btnpage_MouseWheelEvent(object sender, MouseEventArgs e)
        {
            Value -= Math.Sign(e.Delta) * SmallChange;
        }

        private int TrackLength
        {
            get { return Direction == Direction.Vertical ? Height : Width; }
        }

        private Rectangle SliderBounds
        {
            get
            {
                int range = Math.Max(0, maximum - minimum);
                int length = SliderLength > 0 ? SliderLength : Math.Max(16, (int)((long)TrackLength * LargeChange / Math.Max(1, range + LargeChange)));
                length = Math.Min(length, TrackLength);
                int start = range == 0 ? 0 : (int)((long)(TrackLength - length) * (value - minimum) / range);
                return Direction == Direction.Vertical ? new Rectangle(0, start, Width, length) : new Rectangle(start, 0, length, Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush bar = new SolidBrush(BarColor))
            using (Brush slider = new SolidBrush(hot || dragOffset >= 0 ? SliderHotColor : SliderColor))
            {
                e.Graphics.FillRectangle(bar, ClientRectangle);
                Rectangle r = SliderBounds;
                r.Inflate(Direction == Direction.Vertical ? -2 : 0, Direction == Direction.Vertical ? 0 : -2);
                e.Graphics.FillRectangle(slider, r);
            }
            if (flatStyle != FlatStyle.Flat)
            {
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle r = SliderBounds;
            int at = Direction == Direction.Vertical ? e.Y : e.X;
            int start = Direction == Direction.Vertical ? r.Top : r.Left;
            if (r.Contains(e.Location))
            {
                dragOffset = at - start;
            }
            else
            {
                Value += at < start ? -LargeChange : LargeChange;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragOffset >= 0)
            {
                Rectangle r = SliderBounds;
                int free = TrackLength - (Direction == Direction.Vertical ? r.Height : r.Width);
                int at = (Direction == Direction.Vertical ? e.Y : e.X) - dragOffset;
                if (free > 0)
                {
                    Value = minimum + (int)((long)at * (maximum - minimum) / free);
                }
            }
            else if (hot != SliderBounds.Contains(e.Location))
            {
                hot = !hot;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragOffset = -1;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = false;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelEvent != null)
            {
                MouseWheelEvent(this, e);
            }
            else
            {
                btnpage_MouseWheelEvent(this, e);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            VisChanageEvent?.Invoke(this, e);
        }
    }
}
