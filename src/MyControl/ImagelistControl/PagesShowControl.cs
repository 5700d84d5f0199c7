/*
 * Shows thumbnails of the pictures on the selected page of a tab control. DrawPage resolves the
 * local pictures folder, reads the CustomPanel stored in the selected tab's Tag, and passes every
 * picture file found there to resizeImage together with imgSize.
 */
using ZenneTro.ProjectInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HMI.MyControl.ImagelistControl
{
    public partial class PagesShowControl : UserControl
    {
        ProjectManage project = null;
        private IContainer components = null;
        public PagesShowControl()
        {
            InitializeComponent();
           
        }
        /// <summary>
        /// Thumbnail size of 72 by 54 pixels that DrawPage hands to resizeImage for each picture.
        /// </summary>
        Size imgSize = new Size(72, 54);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        private void DrawPage()
        {
            string path = PublicData.Path_LocalPictures;
            // Appends Resources only when the path lacks that word anywhere: C:\Pics becomes
            // C:\Pics\Resources, while C:\Resources\X stays as it is.
            if (path.IndexOf("Resources") == -1)
            {
                path = path + "\\Resources";
            }
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            TabPage page = tabCtrlPages.SelectedTab;
            // Requires a selected tab whose Tag holds a CustomPanel; with no selected tab, or any
            // other Tag, this line throws.
            CustomPanel panel = (CustomPanel)page.Tag;
            foreach (var image in panel.Pictures)
            {
                if (File.Exists(path + "\\" + image.Picpath))
                {
                    Image img = resizeImage(Image.FromFile(path + "\\" + image.Picpath), imgSize);
                }   
            }


        }

        private static Image resizeImage(object imgToResize, Size size)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PagesShowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Name = "PagesShowControl";
            this.Size = new System.Drawing.Size(150, 150);
            this.ResumeLayout(false);
        }
    }
}
