using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace HMI.MyControl
{
    public partial class MyPicAndTxtControl : UserControl
    {
        public enum AlignModel { Horizontal, Vertical };

        AlignModel showModel;
        Image image;
        string txt;
        Rectangle imgRec, txtRec;
        ContentAlignment txtAligent;
        bool isSelect;

        public MyPicAndTxtControl()
        {
            InitializeComponent();
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value;  }
        }

        public AlignModel ShowModel
        {
            get { return showModel; }
            // Every setter calls Refresh, so each assignment re-applies all placement and sizing
            // at once.
            set { showModel = value; Refresh(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Refresh(); }
        }

        [Browsable(true)]
        public string Txt
        {
            get { return txt; }
            set { txt = value; Refresh(); }
        }

        public Rectangle ImgRec
        {
            get { return imgRec; }
            set{  imgRec = value;Refresh(); }
        }

        public Rectangle TxtRec
        {
            get { return txtRec; }
            set { txtRec = value; Refresh(); }
        }

        [Browsable(true)]
        public ContentAlignment TxtAligent
        { 
            get{return txtAligent;}
            set { txtAligent = value; Refresh(); }
        }

        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; Refresh(); }
        }

        // 刷新
        public override void Refresh()
        {
            // A set image overrides ImgRec's size with the image's pixel size, so only ImgRec's
            // location can be chosen freely then.
            if (image != null)
            {
                // 图片宽高
                imgRec.Width = image.Width;
                imgRec.Height = image.Height;
            }

            // When no caption is set the text rectangle moves to the origin; otherwise it tracks
            // the label's current position, so TxtRec's own location is never applied to the
            // label.
            txtRec.Location = txt==null?Point.Empty:lab_Txt.Location;
            lab_Txt.Text = txt;
            pic_Image.Image = image;
            pic_Image.Location = imgRec.Location;
            pic_Image.Size = imgRec.Size;
            lab_Txt.TextAlign = txtAligent;
            lab_Txt.Size = txtRec.Size;
            lab_Txt.Invalidate();
            Invalidate();
            
        }

        public override String Text
        {
            get { return txt; }
            // Setting Text stores the caption but does not call Refresh, unlike Txt, so the label
            // keeps its old text until something else refreshes.
            set { txt = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle temp = e.ClipRectangle;
            temp.Width -= 1;
            temp.Height -= 1;
            // The border is always drawn; with isSelect false it is a transparent two-pixel pen,
            // so nothing shows. Width and height are shrunk by one so the far edges fall inside
            // the clip area.
            e.Graphics.DrawRectangle(new Pen(!isSelect ? Color.Transparent : Color.Black, 2), temp);
            base.OnPaint(e);
        }

        private void OnMouseEnter(object o, EventArgs e)
        {
            // Only entering invalidates; leaving clears the flag without a repaint, so the border
            // stays until the next Refresh or paint.
            isSelect = true;
            
            this.Invalidate();
        }

        private void OnMouseLeave(object o, EventArgs e)
        {
            isSelect = false;
        }

        private void OnClick(object o, EventArgs e)
        {
        }
    }
}
