/*
 * Shows one recent-project entry as a row with a logo, name, path and last-use time, and hands
 * clicks on its three corner buttons and double-clicks to the owner as callbacks that receive the
 * entry itself. The owner fills the row by setting Model, either directly or through
 * SetControlAttr, which copies the model's fields into the labels, the tooltip and the logo.
 * HisMouseEnterUI and HisMouseLeaveUI draw the hover state. The row and each button call them from
 * their mouse events, so the buttons show only while the pointer is over the row. The owner may
 * also call these two methods itself.
 */
using HMI.From.HistoryProject;
using HMI.OtherFunction.ProjectHistory;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HMI.MyControl.ProjectHistory
{
    public class ProjectHistoryControl : UserControl
    {
        #region 外部接口
        public HistoryInfoModel Model
        {
            get { return model; }
            // The value must not be null, because every field is read from it at once. The logo is
            // looked up from the project path, and when no file is found there the picture keeps
            // whatever image it had before.
            set
            {
                model = value;
                lab_ProjectName.Text = model.ProjectName;
                lab_ProjectPath.Text = model.ProjectPath;
                lab_Time.Text = model.LastUsingTime.ToString();
                // The tooltip is attached to the control itself, so the full path shows when
                // hovering over the row's background, not over its child labels.
                toolTip_Info.SetToolTip(this, model.ProjectPath);
                string logoPath = ProjectHistoryHelper.GetLogoPath(model.ProjectPath);
                if (File.Exists(logoPath))
                {
                    pic_Logo.BackgroundImage = Image.FromFile(logoPath);
                }
            }
        }
        /// <summary>
        /// Each callback receives the entry that raised it, so one handler can serve every row.
        /// Each stays null until the owner assigns it, and until then the matching handler below
        /// does nothing.
        /// </summary>
        public Action<ProjectHistoryControl> TopClick;
        public Action<ProjectHistoryControl> BottomClick;
        public Action<ProjectHistoryControl> CloseClick;
        public Action<ProjectHistoryControl> HisDoubleClick;
        public Action<ProjectHistoryControl> HisMouseEnter;

        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// An entry with this set is passed over when a neighbour of the same day is looked for.
        /// </summary>
        public bool SelectedShow { get; set; }

        public string ProjectPath
        {
            get { return model.ProjectPath; }
        }

        /// <summary>
        /// Builds a new model from the saved record, using the current time when CreateTime is
        /// null. It assigns the model through Model so the labels refresh, then copies SelectedShow
        /// unchanged.
        /// </summary>
        public void SetControlAttr(ProjectSaveInfo info)
        {
            Model = new HistoryInfoModel { Path = info.ProjectPath, DateTime = info.CreateTime ?? DateTime.Now };
            SelectedShow = info.SelectedShow;
        }
        #endregion
        private HistoryInfoModel model = null;
        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so disposing it in Dispose releases the
        /// tooltip as well.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }
        public ProjectHistoryControl()
        {
            InitializeComponent();
            // AutomaticDelay = 0 also zeroes the pop-down delay, which Mono's tooltip timer takes as
            // its interval and rejects; the tip still shows at once and now stays up.
            toolTip_Info.AutoPopDelay = short.MaxValue;
            // Uses the same shade as HisMouseLeaveUI, so a new entry starts in the idle look.
            BackColor = Color.FromArgb(250, 250, 250);
            // The buttons sit on top of the row, so entering one counts as leaving the row.
            // Forwarding their enter, leave and double-click events keeps the highlight on and
            // lets a double-click on a button act like one on the row.
            pic_Arrow_Bottom.MouseEnter += new EventHandler(ProjectHistoryControl_MouseEnter);
            pic_Arrow_Bottom.MouseLeave += new EventHandler(ProjectHistoryControl_MouseLeave);
            pic_Arrow_Bottom.DoubleClick += new EventHandler(ProjectHistoryControl_DoubleClick);
            pic_Arrow_Close.MouseEnter += new EventHandler(ProjectHistoryControl_MouseEnter);
            pic_Arrow_Close.MouseLeave += new EventHandler(ProjectHistoryControl_MouseLeave);
            pic_Arrow_Close.DoubleClick += new EventHandler(ProjectHistoryControl_DoubleClick);
            pic_Arrow_Top.MouseEnter += new EventHandler(ProjectHistoryControl_MouseEnter);
            pic_Arrow_Top.MouseLeave += new EventHandler(ProjectHistoryControl_MouseLeave);
            pic_Arrow_Top.DoubleClick += new EventHandler(ProjectHistoryControl_DoubleClick);
        }
        private void pic_Arrow_Bottom_Click(object sender, EventArgs e)
        {
            if (BottomClick != null)
            {
                BottomClick(this);
            }
        }
        private void pic_Arrow_Top_Click(object sender, EventArgs e)
        {
            if (TopClick != null)
            {
                TopClick(this);
            }
        }
        private void pic_Arrow_Close_Click(object sender, EventArgs e)
        {
            if (CloseClick != null)
            {
                CloseClick(this);
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            HisMouseEnterUI();
            // Highlights first, then lets the base class raise MouseEnter to any subscribers.
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Moving onto one of the buttons also leaves the entry; they stay while over it.
            if (!ClientRectangle.Contains(PointToClient(MousePosition)))
            {
                HisMouseLeaveUI();
            }
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// Does nothing unless HisDoubleClick is assigned. base.OnDoubleClick is not called, so
        /// DoubleClick subscribers on the entry are not raised.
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
        private void ProjectHistoryControl_MouseLeave(object sender, EventArgs e)
        {
            HisMouseLeaveUI();
        }
        private void ProjectHistoryControl_DoubleClick(object sender, EventArgs e)
        {
            // Sends a button's double-click down the same path as the row's, so HisDoubleClick
            // fires once wherever the double-click lands.
            OnDoubleClick(e);
        }
        /// <summary>
        /// Idle look: light background with all three buttons hidden.
        /// </summary>
        public void HisMouseLeaveUI()
        {
            BackColor = Color.FromArgb(250, 250, 250);
            pic_Arrow_Bottom.Visible = false;
            pic_Arrow_Top.Visible = false;
            pic_Arrow_Close.Visible = false;
        }
        public void HisMouseEnterUI()
        {
            // Hover look: a slightly darker grey (243 against the idle 250) with all three buttons
            // shown.
            BackColor = Color.FromArgb(243, 243, 243);
            pic_Arrow_Bottom.Visible = true;
            pic_Arrow_Top.Visible = true;
            pic_Arrow_Close.Visible = true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectHistoryControl));
            this.pic_Logo = new System.Windows.Forms.PictureBox();
            this.lab_ProjectName = new System.Windows.Forms.Label();
            this.lab_ProjectPath = new System.Windows.Forms.Label();
            this.pic_Arrow_Bottom = new System.Windows.Forms.PictureBox();
            this.pic_Arrow_Top = new System.Windows.Forms.PictureBox();
            this.pic_Arrow_Close = new System.Windows.Forms.PictureBox();
            this.lab_Time = new System.Windows.Forms.Label();
            this.toolTip_Info = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow_Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow_Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow_Close)).BeginInit();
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
            // pic_Arrow_Bottom
            // 
            this.pic_Arrow_Bottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_Arrow_Bottom.BackgroundImage")));
            this.pic_Arrow_Bottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Arrow_Bottom.Location = new System.Drawing.Point(582, 7);
            this.pic_Arrow_Bottom.Name = "pic_Arrow_Bottom";
            this.pic_Arrow_Bottom.Size = new System.Drawing.Size(23, 23);
            this.pic_Arrow_Bottom.TabIndex = 3;
            this.pic_Arrow_Bottom.TabStop = false;
            this.pic_Arrow_Bottom.Visible = false;
            this.pic_Arrow_Bottom.Click += new System.EventHandler(this.pic_Arrow_Bottom_Click);
            // 
            // pic_Arrow_Top
            // 
            this.pic_Arrow_Top.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_Arrow_Top.BackgroundImage")));
            this.pic_Arrow_Top.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Arrow_Top.DataBindings.Add(new System.Windows.Forms.Binding("Visible", global::HMI.Properties.Settings.Default, "历史记录_置顶按钮", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pic_Arrow_Top.Location = new System.Drawing.Point(582, 35);
            this.pic_Arrow_Top.Name = "pic_Arrow_Top";
            this.pic_Arrow_Top.Size = new System.Drawing.Size(23, 23);
            this.pic_Arrow_Top.TabIndex = 4;
            this.pic_Arrow_Top.TabStop = false;
            this.pic_Arrow_Top.Visible = global::HMI.Properties.Settings.Default.历史记录_置顶按钮;
            this.pic_Arrow_Top.Click += new System.EventHandler(this.pic_Arrow_Top_Click);
            // 
            // pic_Arrow_Close
            // 
            this.pic_Arrow_Close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_Arrow_Close.BackgroundImage")));
            this.pic_Arrow_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Arrow_Close.Location = new System.Drawing.Point(581, 63);
            this.pic_Arrow_Close.Name = "pic_Arrow_Close";
            this.pic_Arrow_Close.Size = new System.Drawing.Size(23, 23);
            this.pic_Arrow_Close.TabIndex = 5;
            this.pic_Arrow_Close.TabStop = false;
            this.pic_Arrow_Close.Visible = false;
            this.pic_Arrow_Close.Click += new System.EventHandler(this.pic_Arrow_Close_Click);
            // 
            // lab_Time
            // 
            this.lab_Time.AutoSize = true;
            this.lab_Time.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Time.Location = new System.Drawing.Point(193, 51);
            this.lab_Time.Margin = new System.Windows.Forms.Padding(3);
            this.lab_Time.Name = "lab_Time";
            this.lab_Time.Size = new System.Drawing.Size(0, 12);
            this.lab_Time.TabIndex = 6;
            // 
            // toolTip_Info
            // 
            this.toolTip_Info.ShowAlways = true;
            this.toolTip_Info.UseFading = false;
            this.toolTip_Info.UseAnimation = false;
            this.toolTip_Info.AutomaticDelay = 0;
            this.toolTip_Info.ToolTipTitle = "工程信息";
            // 
            // ProjectHistoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.lab_Time);
            this.Controls.Add(this.pic_Arrow_Close);
            this.Controls.Add(this.pic_Arrow_Top);
            this.Controls.Add(this.pic_Arrow_Bottom);
            this.Controls.Add(this.lab_ProjectPath);
            this.Controls.Add(this.lab_ProjectName);
            this.Controls.Add(this.pic_Logo);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::HMI.Properties.Settings.Default, "Setting_Font", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::HMI.Properties.Settings.Default.Setting_Font;
            this.Name = "ProjectHistoryControl";
            this.Size = new System.Drawing.Size(612, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow_Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow_Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow_Close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private PictureBox pic_Logo;
        private Label lab_ProjectName;
        private Label lab_ProjectPath;
        private PictureBox pic_Arrow_Bottom;
        private PictureBox pic_Arrow_Top;
        private PictureBox pic_Arrow_Close;
        private Label lab_Time;
        private ToolTip toolTip_Info;
    }
}
