/*
 * Shows a compact recent-project entry with only a logo, a name and a path, and reports a
 * double-click anywhere on it through HisDoubleClick. The owner fills the entry by setting Model.
 * The two UI methods switch the background between the idle grey and a hover grey, and the owner
 * calls them.
 */
using HMI.OtherFunction.ProjectHistory;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HMI.MyControl.ProjectHistory
{
    public class ProjectHistorySimplifyControl : UserControl
    {
        #region 外部接口

        public HistoryInfoModel Model
        {
            get { return model; }
            set
            {
                // The value must not be null. As in the full entry, a missing logo file leaves the
                // picture's previous image in place.
                model = value;
                lab_ProjectName.Text = model.ProjectName;
                lab_ProjectPath.Text = model.ProjectPath;
                string logoPath = ProjectHistoryHelper.GetLogoPath(model.ProjectPath);
                if (File.Exists(logoPath))
                {
                    pic_Logo.BackgroundImage = Image.FromFile(logoPath);
                }
            }
        }
        public Action<ProjectHistorySimplifyControl> HisDoubleClick;
        public Action<ProjectHistorySimplifyControl> HisMouseEnter;

        #endregion

        private HistoryInfoModel model = null;
        private System.ComponentModel.IContainer components = null;

        public ProjectHistorySimplifyControl()
        {
            InitializeComponent();
            // A double-click on a child control is raised on that child, not on the entry. Each
            // child is therefore forwarded to OnDoubleClick so the double-click reaches
            // HisDoubleClick.
            pic_Logo.DoubleClick += new EventHandler(ProjectHistoryControl_DoubleClick);
            lab_ProjectName.DoubleClick += new EventHandler(ProjectHistoryControl_DoubleClick);
            lab_ProjectPath.DoubleClick += new EventHandler(ProjectHistoryControl_DoubleClick);
            // Puts the entry in its idle colour (250) from the start.
            HisMouseLeaveUI();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }
        /// <summary>
        /// Does nothing unless HisDoubleClick is assigned. The base method is skipped, so
        /// DoubleClick subscribers on the entry itself are not raised.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            if (HisDoubleClick != null)
            {
                HisDoubleClick(this);
            }
        }
        private void ProjectHistoryControl_MouseEnter(object sender, EventArgs e)
        {
            HisMouseEnterUI();
        }
        private void ProjectHistoryControl_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }
        public void HisMouseLeaveUI()
        {
            BackColor = Color.FromArgb(250, 250, 250);
        }
        public void HisMouseEnterUI()
        {
            // Hover colour 240, a shade darker than the full entry's 243.
            BackColor = Color.FromArgb(240, 240, 240);
        }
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
            this.components = new System.ComponentModel.Container();
            this.pic_Logo = new System.Windows.Forms.PictureBox();
            this.lab_ProjectName = new System.Windows.Forms.Label();
            this.lab_ProjectPath = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Logo
            // 
            this.pic_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Logo.Location = new System.Drawing.Point(15, 3);
            this.pic_Logo.Name = "pic_Logo";
            this.pic_Logo.Size = new System.Drawing.Size(162, 90);
            this.pic_Logo.TabIndex = 0;
            this.pic_Logo.TabStop = false;
            // 
            // lab_ProjectName
            // 
            this.lab_ProjectName.AutoSize = true;
            this.lab_ProjectName.Location = new System.Drawing.Point(193, 0);
            this.lab_ProjectName.Margin = new System.Windows.Forms.Padding(3);
            this.lab_ProjectName.Name = "lab_ProjectName";
            this.lab_ProjectName.Size = new System.Drawing.Size(0, 12);
            this.lab_ProjectName.TabIndex = 1;
            this.lab_ProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_ProjectPath
            // 
            this.lab_ProjectPath.AutoSize = true;
            this.lab_ProjectPath.Location = new System.Drawing.Point(193, 24);
            this.lab_ProjectPath.Margin = new System.Windows.Forms.Padding(3);
            this.lab_ProjectPath.Name = "lab_ProjectPath";
            this.lab_ProjectPath.Size = new System.Drawing.Size(0, 12);
            this.lab_ProjectPath.TabIndex = 2;
            // 
            // ProjectHistorySimplifyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.lab_ProjectPath);
            this.Controls.Add(this.lab_ProjectName);
            this.Controls.Add(this.pic_Logo);
            this.Name = "ProjectHistorySimplifyControl";
            this.Size = new System.Drawing.Size(712, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private PictureBox pic_Logo;
        private Label lab_ProjectPath;
        private Label lab_ProjectName;
    }
}
