/*
 * Pairs a picture box with a label as one item. SetImage loads a file from
 * KingPicSize.PicResourcesPath and re-lays out for Model, SetText shows the PicModel's Name, and
 * SetPicShowModel places the two children. Clicks open LinkUrl, and a left mouse press reports ID
 * to a CustomPanel parent as its selected item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenneTro;

namespace HMI.MyControl
{
    public partial class ShowPicAndTxt : UserControl
    {
        private IContainer components = null;
        public PictureBox pic_Image;
        public Label lab_txt;

        public ShowPicAndTxt()
        {
            InitializeComponent();
        }

        private bool isSelect = false;
        public bool IsSelect
        {
            get { return isSelect; }
            set
            {
            }
        }
        /// <summary>
        /// Setting Font restyles only the label; reading it still returns the control's own font.
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set { this.lab_txt.Font = value; }
        }

        /// <summary>
        /// Does nothing when pic is null or no file exists at pic.Picpath in the resource folder.
        /// Otherwise it loads the image and re-runs the layout for the current Model at the
        /// control's width.
        /// </summary>
        public void SetImage(PicModel pic)
        {
            if (pic == null || !File.Exists(KingPicSize.PicResourcesPath + pic.Picpath))
                return;

            {
                string path = KingPicSize.PicResourcesPath + pic.Picpath;
                pic_Image.Image = Image.FromFile(path);
                // Layout is re-run so that InsertImg can size the picture box from the newly
                // loaded image.
                SetPicShowModel(Model, this.Width);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Transparent while shown, white while hidden; the base call comes last so
            // VisibleChanged handlers already see the new color.
            if (this.Visible)
            {
                this.BackColor = Color.Transparent;
            }
            else
            {
                this.BackColor = Color.White;
            }
            base.OnVisibleChanged(e);
        }
        public void SetText(PicModel pic)
        {
            if (pic == null)
            {
                return;
            }
            lab_txt.Text = pic.Name;
        }

        /// <summary>
        /// DisposeImg docks the picture to fill the control and puts the label at the top-left; any
        /// value other than the two listed leaves the layout unchanged.
        /// </summary>
        public void SetPicShowModel(PicShowModel model,int width)
        {
            switch (model)
            {
                case PicShowModel.DisposeImg:
                    lab_txt.Location = new Point(0, 0);
                    pic_Image.Padding = new Padding(0);
                    pic_Image.Dock = DockStyle.Fill;
                    pic_Image.BorderStyle = BorderStyle.None;
                    break;
                case PicShowModel.InsertImg:
                    // InsertImg needs an image already loaded, because its pixel height makes the
                    // box square and centres the label vertically: with width 150, image height 48
                    // and label height 12, the box is 48 by 48 at (10,10) and the label sits at
                    // (170,18).
                    int height = pic_Image.Image.Height;
                    lab_txt.Location = new Point(width + 20, (height - lab_txt.Height) / 2);
                    pic_Image.Dock = Dock;
                    pic_Image.Width = height;
                    pic_Image.Height = height;
                    pic_Image.Location = new Point(10, 10);

                    break;
                default:
                    break;
            }
        }


        private void ShowPicAndTxt_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void ShowPicAndTxt_MouseLeave(object sender, EventArgs e)
        {

        }

        private void ShowPicAndTxt_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Only a direct CustomPanel parent is told this control's ID; presses on pic_Image
                // go to Pic_OnMouseDown instead of this handler.
                System.Windows.Forms.Control parent = this.Parent;
                if (parent is CustomPanel)
                {
                    ((CustomPanel)parent).SelecedID = ID;
                }
            }
        }

        private void ShowPicAndTxt_Click(object sender, EventArgs e)
        {
            // With or without ConnectOk, a non-empty LinkUrl is passed to Process.Start, which
            // opens it through the shell; a null or empty LinkUrl does nothing.
            if (HMI.Conn.ConnecteState.GetInstance().ConnectOk)
            {
                if (string.IsNullOrEmpty(this.LinkUrl))
                {
                    return;
                }
                else
                {
                    System.Diagnostics.Process.Start(this.LinkUrl);
                    return;
                }
            }

            if (!string.IsNullOrEmpty(this.LinkUrl))
            {
                System.Diagnostics.Process.Start(this.LinkUrl);
                return;
            }
            return;
        }



        private void ShowPicAndTxt_KeyDown(object sender, KeyEventArgs e)
        {
            return;
        }


        private void ShowPicAndTxt_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void pic_OnKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void pic_OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }



        #region


        private void Pic_OnMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Pic_OnMouseup(object sender, MouseEventArgs e)
        {
        }
        private void Pic_OnMouseMove(object sender, MouseEventArgs e)
        {
        }

        #endregion



        private void ShowPicAndTxt_MouseUp(object sender, MouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box and the control itself both route Click to ShowPicAndTxt_Click. The
        /// label is added first, so it stays in front of the filled picture.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_Image = new System.Windows.Forms.PictureBox();
            this.lab_txt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Image
            // 
            this.pic_Image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Image.Location = new System.Drawing.Point(0, 0);
            this.pic_Image.Name = "pic_Image";
            this.pic_Image.Size = new System.Drawing.Size(150, 150);
            this.pic_Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Image.TabIndex = 0;
            this.pic_Image.TabStop = false;
            this.pic_Image.Click += new System.EventHandler(this.ShowPicAndTxt_Click);
            this.pic_Image.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pic_OnKeyDown);
            this.pic_Image.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pic_OnPreviewKeyDown);
            this.pic_Image.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pic_OnMouseDown);
            this.pic_Image.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_OnMouseMove);
            this.pic_Image.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Pic_OnMouseup);
            // 
            // lab_txt
            // 
            this.lab_txt.AutoSize = true;
            this.lab_txt.BackColor = System.Drawing.Color.Transparent;
            this.lab_txt.Location = new System.Drawing.Point(0, 0);
            this.lab_txt.Name = "lab_txt";
            this.lab_txt.Size = new System.Drawing.Size(0, 12);
            this.lab_txt.TabIndex = 1;
            this.lab_txt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShowPicAndTxt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Controls.Add(this.lab_txt);
            this.Controls.Add(this.pic_Image);
            this.Name = "ShowPicAndTxt";
            this.Size = new System.Drawing.Size(150, 150);
            this.Click += new System.EventHandler(this.ShowPicAndTxt_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowPicAndTxt_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ShowPicAndTxt_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShowPicAndTxt_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ShowPicAndTxt_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShowPicAndTxt_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowPicAndTxt_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
