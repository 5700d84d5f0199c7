namespace HMI.MyControl
{
    partial class MyPicAndTxtControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_Txt = new System.Windows.Forms.Label();
            this.pic_Image = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lab_Txt
            // 
            this.lab_Txt.AutoSize = true;
            this.lab_Txt.BackColor = System.Drawing.Color.Transparent;
            this.lab_Txt.Location = new System.Drawing.Point(196, 57);
            this.lab_Txt.Name = "lab_Txt";
            this.lab_Txt.Size = new System.Drawing.Size(22, 12);
            this.lab_Txt.TabIndex = 1;
            this.lab_Txt.Text = "lab1";
            // 
            // pic_Image
            // 
            this.pic_Image.BackColor = System.Drawing.Color.Transparent;
            this.pic_Image.Location = new System.Drawing.Point(30, 28);
            this.pic_Image.Name = "pic_Image";
            this.pic_Image.Size = new System.Drawing.Size(100, 50);
            this.pic_Image.TabIndex = 0;
            this.pic_Image.TabStop = false;
            // 
            // MyPicAndTxtControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pic_Image);
            this.Controls.Add(this.lab_Txt);
            this.Name = "MyPicAndTxtControl";
            this.Size = new System.Drawing.Size(164, 106);
            this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_Txt;
        private System.Windows.Forms.PictureBox pic_Image;
    }
}
