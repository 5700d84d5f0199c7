/*
 * A PictureBox that paints one line of text, Txt in TxtColor and Font, into its client area on
 * every paint. The text, colour and font setters only invalidate, PageBmp triggers an immediate
 * Refresh, and a size change invalidates so the text is placed again. The bitmap handed to PageBmp
 * is disposed together with the control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace HMI.MyControl
{
    public class MyPictureBox : PictureBox
    {
        string txt;
        Color txtcolor;
        Pen pen;
        Bitmap pageBmp;
        Point p_bef;
        private System.ComponentModel.IContainer components = null;

        public string Txt
        {
            get { return txt; }
            set {
                txt = value;
                Invalidate();
            }
        }

        public Color TxtColor
        {
            get { return txtcolor; }
            set { 
                txtcolor = value;
                Invalidate();
            }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                Invalidate();
            }
        }

        public Bitmap PageBmp
        {
            get { return pageBmp; }
            set { 
                pageBmp = value;
                Refresh();
            }
        }

        public Point P_bef
        {
            get { return p_bef; }
            set { p_bef = value; }
        }

        public MyPictureBox()
            : base()
        {
            // User paint with double buffering sends all drawing through OnPaint without flicker,
            // and Selectable lets the box take focus.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, true);

            txt = "";
            txtcolor = Color.Red;
            pen = new Pen(Color.Yellow, 7);
            // The default text size is 30 points in the inherited font family.
            Font = new Font(Font.FontFamily, 30);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制文字抗锯齿  
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            DrawString_Left(e.Graphics, Txt, Font, ClientRectangle, txtcolor);
            base.OnPaint(e);
        }

        void DrawString_Left(Graphics g, string s, Font font, Rectangle r, Color color)
        {
            float x = r.X;
            float y = r.Y;
            SolidBrush brush = new SolidBrush(color);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near; //水平Center,Far,Near  
            format.LineAlignment = StringAlignment.Center; //上中下 Center,Far,Near  

            // The left edge adds r.X and x, which is copied from it, so it lands at twice r.X;
            // with ClientRectangle at (0, 0) and Height 100, the rectangle runs from y 50 to 150
            // and the line is centred on y 100, the bottom edge.
            RectangleF rf = new RectangleF(r.X + x, r.Y + Height / 2 + y, this.Width, this.Height);
            g.DrawString(s, font, brush, rf, format);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            Invalidate();
            base.OnSizeChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (pen != null)
                pen.Dispose();
            if (pageBmp != null)
            {
                pageBmp.Dispose();
                // Nulling the field after disposing keeps a second Dispose call from touching the
                // freed bitmap.
                pageBmp = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
