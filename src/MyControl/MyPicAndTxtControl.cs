/*
 * A transparent user control that shows one image and one text label, laid out from its own
 * rectangles and alignment settings, and paints a border around itself. Each layout property
 * setter stores its value and calls Refresh, which recomputes the image rectangle and copies the
 * rectangles, text and image onto the child PictureBox and Label. Clicks on the control, its image
 * or its label all pass through the control's Click event to the public OnClick event. Mouse enter
 * and leave swap the background between the hover colour and the resting colour.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace HMI.MyControl
{
    public partial class MyPicAndTxtControl : UserControl
    {
        /// <summary>
        /// Where the image stands: at ImgRec (Horizontal, Vertical), centred on the bottom edge, or
        /// on the left edge, centred in height.
        /// </summary>
        public enum AlignModel { Horizontal, Vertical, BottomCenter, DockLeft };

        /// <summary>
        /// Read in Refresh only to choose DockLeft placement; with Horizontal or Vertical the image
        /// keeps the location set in ImgRec.
        /// </summary>
        AlignModel showModel;
        Image image;
        string txt = "";
        /// <summary>
        /// Layout boxes in control coordinates; Refresh may overwrite imgRec's size and location,
        /// while txtRec is only read.
        /// </summary>
        Rectangle imgRec, txtRec;
        ContentAlignment txtAligent = ContentAlignment.MiddleCenter;
        bool isSelect;
        AlignModel imageAlign;
        bool imageIsAutoSize = true;
        bool imageIsAutoHight;
        /// <summary>
        /// Kept apart from BackColor so that mouse leave can restore it after a hover colour was
        /// shown.
        /// </summary>
        Color backColor = Color.Transparent;
        Color backColorMouseMove = Color.Empty;
        Color borderColor = Color.Transparent;

        /// <summary>
        /// Raised by a click on the control, its image or its text, and by PerformClick.
        /// </summary>
        public new event EventHandler OnClick;

        public MyPicAndTxtControl()
        {
            InitializeComponent();
            // Child clicks call InvokeOnClick with this control as sender, which raises this
            // control's Click, so this one handler forwards every route to OnClick once.
            this.Click += RaiseOnClick;
            this.lab_Txt.Click += (o, e) => InvokeOnClick(this, e);
            this.pic_Image.Click += (o, e) => InvokeOnClick(this, e);
        }

        public void PerformClick()
        {
            // Takes the same path as a real click, reaching OnClick through Click.
            InvokeOnClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// The resting background; BodyColor is the same colour.
        /// </summary>
        public Color Back_Color
        {
            get { return backColor; }
            // Setting both keeps the field and the live colour in step; the mouse-leave handler
            // restores from the field.
            set { backColor = value; BackColor = value; }
        }

        public Color BodyColor
        {
            get { return Back_Color; }
            set { Back_Color = value; }
        }

        /// <summary>
        /// The background while the mouse is over the control; empty keeps Back_Color.
        /// </summary>
        public Color Back_Color_MouseMove
        {
            get { return backColorMouseMove; }
            set { backColorMouseMove = value; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public AlignModel Image_Align
        {
            get { return imageAlign; }
            set { imageAlign = value; Refresh(); }
        }

        /// <summary>
        /// The image keeps its own size; otherwise it takes ImgRec's size.
        /// </summary>
        public bool Image_isAutoSize
        {
            get { return imageIsAutoSize; }
            set { imageIsAutoSize = value; Refresh(); }
        }

        /// <summary>
        /// The image takes the control's height.
        /// </summary>
        public bool Image_isAutoHight
        {
            get { return imageIsAutoHight; }
            set { imageIsAutoHight = value; Refresh(); }
        }

        // Hot keys that would click the control; none of the forms turns one on.
        public bool Text触发Alt { get; set; }
        public bool Text触发Ctrl { get; set; }
        public bool Text触发F1 { get; set; }
        public bool Text触发F2 { get; set; }
        public bool Text触发F3 { get; set; }
        public bool Text触发F4 { get; set; }
        public bool Text触发F5 { get; set; }
        public bool Text触发F6 { get; set; }
        public bool Text触发F7 { get; set; }
        public bool Text触发F8 { get; set; }
        public bool Text触发F9 { get; set; }
        public bool Text触发F10 { get; set; }
        public bool Text触发F11 { get; set; }
        public bool Text触发F12 { get; set; }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value;  }
        }

        public AlignModel AlignType
        {
            get { return showModel; }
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

        public Rectangle TextRect
        {
            get { return txtRec; }
            set { txtRec = value; Refresh(); }
        }

        [Browsable(true)]
        public ContentAlignment TextAlign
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
            // Size comes before position: with auto size the image's own pixel size replaces
            // ImgRec's size, and auto height then overrides only the height with the control's
            // height.
            if (image != null && imageIsAutoSize)
            {
                // 图片宽高
                imgRec.Width = image.Width;
                imgRec.Height = image.Height;
            }
            if (imageIsAutoHight)
            {
                imgRec.Height = Height;
            }
            // BottomCenter wins over DockLeft; for a 164×106 control and a 100×50 image it places
            // the image at (32, 56), while DockLeft, from either Image_Align or AlignType, gives
            // (0, 28) for the same sizes.
            if (imageAlign == AlignModel.BottomCenter)
            {
                imgRec.Location = new Point((Width - imgRec.Width) / 2, Height - imgRec.Height);
            }
            else if (imageAlign == AlignModel.DockLeft || showModel == AlignModel.DockLeft)
            {
                imgRec.Location = new Point(0, (Height - imgRec.Height) / 2);
            }

            // With AutoSize off, the Size set below holds instead of the label shrinking to fit
            // its text.
            lab_Txt.AutoSize = false;
            lab_Txt.Location = txtRec.Location;
            lab_Txt.Text = txt;
            pic_Image.Image = image;
            pic_Image.Location = imgRec.Location;
            pic_Image.Size = imgRec.Size;
            lab_Txt.TextAlign = txtAligent;
            // An empty TextRect makes the label as large as the whole control, placed at the empty
            // rectangle's origin (0, 0).
            lab_Txt.Size = txtRec.IsEmpty ? Size : txtRec.Size;
            lab_Txt.Invalidate();
            Invalidate();
            
        }

        /// <summary>
        /// Text and Txt share one field, so setting either one changes the label's text and lays
        /// the control out again.
        /// </summary>
        public override String Text
        {
            get { return txt; }
            set { txt = value; Refresh(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The border follows the area being repainted, cut by one pixel on the right and
            // bottom so the 2-pixel pen stays mostly inside it; a selected control gets black
            // instead of BorderColor.
            Rectangle border = e.ClipRectangle;
            border.Width -= 1;
            border.Height -= 1;
            e.Graphics.DrawRectangle(new Pen(!isSelect ? borderColor : Color.Black, 2), border);
            base.OnPaint(e);
        }

        private void OnMouseEnter(object o, EventArgs e)
        {
            // An empty hover colour means the background stays as it is on entry.
            if (!backColorMouseMove.IsEmpty)
            {
                BackColor = backColorMouseMove;
            }
        }

        private void OnMouseLeave(object o, EventArgs e)
        {
            // Moving onto the image or the text also leaves the control.
            if (!ClientRectangle.Contains(PointToClient(MousePosition)))
            {
                // The resting colour returns only once the pointer is outside the client area, not
                // merely over a child.
                BackColor = backColor;
            }
        }

        private void RaiseOnClick(object o, EventArgs e)
        {
            // With no subscriber the click is simply dropped.
            OnClick?.Invoke(this, e);
        }
    }
}
