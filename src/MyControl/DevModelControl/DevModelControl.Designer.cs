namespace HMI.MyControl.DevModelControl
{
    partial class DevModelControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lab_Name = new System.Windows.Forms.Label();
            this.lab_Describe = new System.Windows.Forms.Label();
            this.cmb_HwVer = new System.Windows.Forms.ComboBox();
            this.lab_hwVer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lab_Name
            // 
            this.lab_Name.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lab_Name.Location = new System.Drawing.Point(3, 3);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(194, 23);
            this.lab_Name.TabIndex = 0;
            this.lab_Name.Text = "Name";
            this.lab_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_Name.Click += new System.EventHandler(this.lab_Name_Click);
            this.lab_Name.MouseEnter += new System.EventHandler(this.lab_Name_MouseEnter);
            this.lab_Name.MouseLeave += new System.EventHandler(this.lab_Name_MouseLeave);
            this.lab_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lab_Name_MouseMove);
            // 
            // lab_Describe
            // 
            this.lab_Describe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_Describe.Location = new System.Drawing.Point(3, 26);
            this.lab_Describe.Name = "lab_Describe";
            this.lab_Describe.Size = new System.Drawing.Size(194, 40);
            this.lab_Describe.TabIndex = 1;
            this.lab_Describe.Text = "Description";
            this.lab_Describe.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lab_Describe.Click += new System.EventHandler(this.lab_Name_Click);
            this.lab_Describe.MouseEnter += new System.EventHandler(this.lab_Name_MouseEnter);
            this.lab_Describe.MouseLeave += new System.EventHandler(this.lab_Name_MouseLeave);
            this.lab_Describe.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lab_Name_MouseMove);
            // 
            // cmb_HwVer
            // 
            this.cmb_HwVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_HwVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_HwVer.FormattingEnabled = true;
            this.cmb_HwVer.Location = new System.Drawing.Point(97, 70);
            this.cmb_HwVer.Margin = new System.Windows.Forms.Padding(3);
            this.cmb_HwVer.Name = "cmb_HwVer";
            this.cmb_HwVer.Size = new System.Drawing.Size(100, 20);
            this.cmb_HwVer.TabIndex = 2;
            this.cmb_HwVer.Visible = false;
            this.cmb_HwVer.SelectedIndexChanged += new System.EventHandler(this.cmb_HwVer_SelectedIndexChanged);
            // 
            // lab_hwVer
            // 
            this.lab_hwVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_hwVer.Location = new System.Drawing.Point(3, 70);
            this.lab_hwVer.Name = "lab_hwVer";
            this.lab_hwVer.Size = new System.Drawing.Size(88, 20);
            this.lab_hwVer.TabIndex = 3;
            this.lab_hwVer.Text = "HW Version";
            this.lab_hwVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_hwVer.Click += new System.EventHandler(this.lab_Name_Click);
            this.lab_hwVer.MouseEnter += new System.EventHandler(this.lab_Name_MouseEnter);
            this.lab_hwVer.MouseLeave += new System.EventHandler(this.lab_Name_MouseLeave);
            this.lab_hwVer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lab_Name_MouseMove);
            // 
            // DevModelControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lab_hwVer);
            this.Controls.Add(this.cmb_HwVer);
            this.Controls.Add(this.lab_Describe);
            this.Controls.Add(this.lab_Name);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "DevModelControl";
            this.Size = new System.Drawing.Size(200, 95);
            this.Load += new System.EventHandler(this.DevModelControl_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.Label lab_Describe;
        private System.Windows.Forms.ComboBox cmb_HwVer;
        private System.Windows.Forms.Label lab_hwVer;
    }
}
