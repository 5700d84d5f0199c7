/*
 * A borderless side menu that turns button clicks into actions on the host MainFrom. Some buttons
 * simply forward to the host: they show the HomeForm service or send ActionCommand a command
 * string. New, Open and Demo share one reset sequence on the host first: clear the data, hide the
 * menu, zero the save counter, redraw, close the current tab and import the view page. Only then
 * do they create or load a project and report the outcome in a two-second ToolTipBox. Becoming
 * visible refreshes the host's settings and focuses the Start button.
 */
using HMI.From.FormCM.FormCMSysTem;
using HMI.Helper;
using HMI.MyControl;
using HMI.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HMI.From.FormFileMenu
{
    public class FormFileMenu_Menu : Form
    {
        /// <summary>
        /// Host window that every handler acts on. It is assigned only after InitializeComponent,
        /// which is why OnVisibleChanged checks it for null.
        /// </summary>
        private MainFrom main;

        MyPicAndTxtControl curClickBtn = null;

        private ControltUIShowUtil showUtil;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls are built first, then the font is forced to the size-9 rule, and then the
        /// MyPicAndTxtControl buttons are wired through their OnClick event.
        /// </summary>
        public FormFileMenu_Menu(MainFrom main)
        {
            InitializeComponent();
            this.main = main;
            MainHelper.SetFont_9(this);

            if (!DesignMode)
            {
                Init();
            }

            // btn_Option is a standard Button, so it uses the WinForms Click event instead of the
            // custom OnClick that Init wires.
            this.btn_Option.Click += btn_Option_OnClick;
        }
        /// <summary>
        /// The setter sets the base font to the value returned by SetFontIntValue, called with size
        /// 9 on value passed by ref. It then copies value onto each direct child and applies
        /// SetFont_9 to it. Here the only direct child is flowLayoutPanel1.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = MainHelper.SetFontIntValue(ref value, 9);
                foreach (Control item in base.Controls)
                {
                    item.Font = value;
                    MainHelper.SetFont_9(item);
                }
            }
        }

        /// <summary>
        /// Only the MyPicAndTxtControl buttons are wired here; each handler below forwards to main.
        /// </summary>
        private void Init()
        {
            this.btn_Start.OnClick += new EventHandler(this.btn_Start_OnClick);
            this.btn_NewProject.OnClick += new EventHandler(this.btn_NewProject_OnClick);
            this.btn_OpenProject.OnClick += new EventHandler(this.btn_OpenProject_OnClick);
            this.btn_Demo.OnClick += new EventHandler(this.btn_Demo_OnClick);
            this.btn_SoftwareConfig.OnClick += new EventHandler(this.btn_SoftwareConfig_OnClick);
            this.btn_SaveProject.OnClick += new EventHandler(this.btn_SaveProject_OnClick);
            this.btn_ResertApp.OnClick += new EventHandler(this.btn_ResertApp_OnClick);
            this.btn_Close.OnClick += new EventHandler(this.btn_Close_OnClick);


            this.flowLayoutPanel1.Paint += new PaintEventHandler(this.flowLayoutPanel1_Paint);
        }

        /// <summary>
        /// Hides the DummyControlForm wrapper when this menu is hosted inside one. Otherwise it
        /// asks main to hide the menu through MenuShow.
        /// </summary>
        private void Btn_Back_OnClick(object o, EventArgs e)
        {
            if (this.Parent is DummyControlForm)
            {
                DummyControlForm form = this.Parent as DummyControlForm;
                form.Visible = false;
            }
            else
            {
                this.main.MenuShow = false;
            }
        }

        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void btn_Start_OnClick(object o, EventArgs e)
        {
            (this.main.ModuleServices[typeof(HomeForm)] as Form).Show();
        }

        /// <summary>
        /// 新建项目
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void btn_NewProject_OnClick(object o, EventArgs e)
        {
            // Order matters: the workspace is cleared, the menu hidden and the save counter reset
            // before the file dialog opens. If the user cancels, the workspace stays empty.
            // If this form was shown with ShowDialog, setting DialogResult ends that modal loop,
            // so the menu closes before the work below runs.
            this.DialogResult = DialogResult.Cancel;
            // From here through ImportViewPage the host workspace is reset. The same six calls, in
            // the same order, also open btn_OpenProject_OnClick and btn_Demo_OnClick.
            this.main.ClearData();
            this.main.MenuShow = false;
            Utils.MainHelper.SaveFileCount = 0;
            main.DisplayHelper.Redraw();
            main.DisplayHelper.CloseCurTabPage();
            this.main.ImportViewPage();
            // Common.New gets a translated dialog title and the "project" kind. A null result is
            // treated as a cancelled creation.
            var r = Common.Common.New(Localization.Translate("Save_File1"), "project");
            // After New, the menu reappears only when the startup option ShowViewOnStartup is set.
            // Open and Demo reappear unconditionally.
            if (HelperSingleton<Config>.GetInstance().ConfigParm.ShowViewOnStartup == true)
            {
                Visible = true;
            }
            if (r != null)
            {
                ToolTipBox.Show($@"{Localization.Translate("SomethingOpenedSuccess")}！", $@"{r}", Properties.Resources.info, 2000);
            }
            else
            {
                ToolTipBox.Show($@"{Localization.Translate("CancelCreateNewProject")}！", "", Properties.Resources.cancel, 2000);
            }
        }

        /// <summary>
        /// 打开项目
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void btn_OpenProject_OnClick(object o, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.main.ClearData();
            this.main.MenuShow = false;
            Utils.MainHelper.SaveFileCount = 0;
            main.DisplayHelper.Redraw();
            main.DisplayHelper.CloseCurTabPage();
            this.main.ImportViewPage();
            // The "all_project" kind is passed to Common.Open; a null return takes the cancel
            // branch.
            var result = Common.Common.Open(Localization.Translate("Open_File1"), "all_project");
            if (result != null)
            {
                Visible = true;
                // OpenFilePath is set before MainFrom_Load is called directly, with null sender
                // and args, because no real Load event is raised.
                this.main.OpenFilePath = result;
                ToolTipBox.Show($@"{Localization.Translate("OpenedSuccess")}！", result, Properties.Resources.info, 2000);
                this.main.MainFrom_Load(null, null);
            }
            else
            {
                ToolTipBox.Show($@"{Localization.Translate("CancelOpenProject")}！", "", Properties.Resources.cancel, 2000);
            }
        }

        private void btn_Demo_OnClick(object o, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.main.ClearData();
            this.main.MenuShow = false;
            Utils.MainHelper.SaveFileCount = 0;
            main.DisplayHelper.Redraw();
            main.DisplayHelper.CloseCurTabPage();
            this.main.ImportViewPage();



            // The demo project is a fixed relative path, not a path chosen through a dialog.
            string result = @"Demo\检查疲劳设备.atk";
            if (result != null)
            {
                Visible = true;
                this.main.OpenFilePath = result;
                ToolTipBox.Show($@"{Localization.Translate("OpenedSuccess")}！", result, Properties.Resources.info, 2000);
                this.main.MainFrom_Load(null, null);
            }
            else
            {
                ToolTipBox.Show($@"{Localization.Translate("CancelOpenProject")}！", "", Properties.Resources.cancel, 2000);
            }
        }

        private void btn_SoftwareConfig_OnClick(object o, EventArgs e)
        {
            // The host dispatches on this command string, which is the same as this button's text.
            this.main.ActionCommand("统计配置");
        }

        /// <summary>
        /// 保存项目
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void btn_SaveProject_OnClick(object o, EventArgs e)
        {
            // Saving goes through the host's command dispatch with its own key, not through the
            // button text.
            this.main.ActionCommand("保存");
        }

        /// <summary>
        /// 软件重置
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void btn_ResertApp_OnClick(object o, EventArgs e)
        {
            // No reset happens; only a translated prompt is shown.
            AtkMessageBox.Show(Localization.Translate("coming_soon"), Localization.Translate("Prompt"));
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void btn_Close_OnClick(object o, EventArgs e)
        {
            (this.main.ModuleServices[typeof(HomeForm)] as Form).Show();
        }

        private void btn_Option_OnClick(object o, EventArgs e)
        {
            // The settings key sent to the host differs from the button's displayed text.
            this.main.ActionCommand("设置");
        }
        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// main.mSettingValueChanged runs before base.OnVisibleChanged raises VisibleChanged, so
        /// FormFileMenu_Menu_VisibleChanged always sees the refreshed settings.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible && this.main != null)
            {
                this.main.mSettingValueChanged();
            }
            base.OnVisibleChanged(e);
        }


        /// <summary>
        /// Config, Save and Reset are hidden at load. FlowLayoutPanel skips invisible controls, so
        /// the remaining buttons close up without gaps.
        /// </summary>
        private void FormFileMenu_Menu_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            btn_SoftwareConfig.Visible = false;
            btn_SaveProject.Visible = false;
            btn_ResertApp.Visible = false;
        }

        /// <summary>
        /// Gives keyboard focus to Start each time the menu becomes visible.
        /// </summary>
        private void FormFileMenu_Menu_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.btn_Start.Select();
            }
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose and only when it exists; base.Dispose
        /// then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Controls.Add into flowLayoutPanel1 fixes the top-down order of the 12 items
        /// it holds. The Location values are overridden by the flow layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileMenu_Menu));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_NewProject = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_OpenProject = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_Demo = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_SaveProject = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_ResertApp = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_Close = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_Start = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_Option = new System.Windows.Forms.Button();
            this.btn_SoftwareConfig = new HMI.MyControl.MyPicAndTxtControl();
            this.myLineControl1 = new HMI.MyControl.MyLineControl();
            this.myLineControl2 = new HMI.MyControl.MyLineControl();
            this.btn_Test = new System.Windows.Forms.Button();
            this.btn_Back = new HMI.MyControl.MyPicAndTxtControl();
            this.myPicAndTxtControl1 = new HMI.MyControl.MyPicAndTxtControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.btn_NewProject);
            this.flowLayoutPanel1.Controls.Add(this.btn_OpenProject);
            this.flowLayoutPanel1.Controls.Add(this.btn_Demo);
            this.flowLayoutPanel1.Controls.Add(this.btn_SaveProject);
            this.flowLayoutPanel1.Controls.Add(this.btn_ResertApp);
            this.flowLayoutPanel1.Controls.Add(this.btn_Close);
            this.flowLayoutPanel1.Controls.Add(this.btn_Start);
            this.flowLayoutPanel1.Controls.Add(this.btn_Option);
            this.flowLayoutPanel1.Controls.Add(this.btn_SoftwareConfig);
            this.flowLayoutPanel1.Controls.Add(this.myLineControl1);
            this.flowLayoutPanel1.Controls.Add(this.myLineControl2);
            this.flowLayoutPanel1.Controls.Add(this.btn_Test);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(15, 24, 15, 24);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(229, 625);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel1_Paint);
            // 
            // btn_NewProject
            // 
            this.btn_NewProject.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_NewProject.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_NewProject.Image = global::HMI.Properties.Resources.add;
            this.btn_NewProject.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_NewProject.Image_isAutoHight = false;
            this.btn_NewProject.Image_isAutoSize = true;
            this.btn_NewProject.Location = new System.Drawing.Point(19, 29);
            this.btn_NewProject.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_NewProject.Name = "btn_NewProject";
            this.btn_NewProject.Size = new System.Drawing.Size(190, 48);
            this.btn_NewProject.TabIndex = 71;
            this.btn_NewProject.Text = "新建项目";
            this.btn_NewProject.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_NewProject.Text触发Alt = false;
            this.btn_NewProject.Text触发Ctrl = false;
            this.btn_NewProject.Text触发F1 = false;
            this.btn_NewProject.Text触发F10 = false;
            this.btn_NewProject.Text触发F11 = false;
            this.btn_NewProject.Text触发F12 = false;
            this.btn_NewProject.Text触发F2 = false;
            this.btn_NewProject.Text触发F3 = false;
            this.btn_NewProject.Text触发F4 = false;
            this.btn_NewProject.Text触发F5 = false;
            this.btn_NewProject.Text触发F6 = false;
            this.btn_NewProject.Text触发F7 = false;
            this.btn_NewProject.Text触发F8 = false;
            this.btn_NewProject.Text触发F9 = false;
            this.btn_NewProject.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btn_OpenProject
            // 
            this.btn_OpenProject.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_OpenProject.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_OpenProject.Image = global::HMI.Properties.Resources.newbuild;
            this.btn_OpenProject.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_OpenProject.Image_isAutoHight = false;
            this.btn_OpenProject.Image_isAutoSize = true;
            this.btn_OpenProject.Location = new System.Drawing.Point(19, 89);
            this.btn_OpenProject.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_OpenProject.Name = "btn_OpenProject";
            this.btn_OpenProject.Size = new System.Drawing.Size(190, 48);
            this.btn_OpenProject.TabIndex = 77;
            this.btn_OpenProject.Text = "打开项目";
            this.btn_OpenProject.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_OpenProject.Text触发Alt = false;
            this.btn_OpenProject.Text触发Ctrl = false;
            this.btn_OpenProject.Text触发F1 = false;
            this.btn_OpenProject.Text触发F10 = false;
            this.btn_OpenProject.Text触发F11 = false;
            this.btn_OpenProject.Text触发F12 = false;
            this.btn_OpenProject.Text触发F2 = false;
            this.btn_OpenProject.Text触发F3 = false;
            this.btn_OpenProject.Text触发F4 = false;
            this.btn_OpenProject.Text触发F5 = false;
            this.btn_OpenProject.Text触发F6 = false;
            this.btn_OpenProject.Text触发F7 = false;
            this.btn_OpenProject.Text触发F8 = false;
            this.btn_OpenProject.Text触发F9 = false;
            this.btn_OpenProject.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btn_Demo
            // 
            this.btn_Demo.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_Demo.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_Demo.Image = global::HMI.Properties.Resources.demo;
            this.btn_Demo.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_Demo.Image_isAutoHight = false;
            this.btn_Demo.Image_isAutoSize = true;
            this.btn_Demo.Location = new System.Drawing.Point(19, 149);
            this.btn_Demo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Demo.Name = "btn_Demo";
            this.btn_Demo.Size = new System.Drawing.Size(190, 48);
            this.btn_Demo.TabIndex = 112;
            this.btn_Demo.Text = "Demo";
            this.btn_Demo.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_Demo.Text触发Alt = false;
            this.btn_Demo.Text触发Ctrl = false;
            this.btn_Demo.Text触发F1 = false;
            this.btn_Demo.Text触发F10 = false;
            this.btn_Demo.Text触发F11 = false;
            this.btn_Demo.Text触发F12 = false;
            this.btn_Demo.Text触发F2 = false;
            this.btn_Demo.Text触发F3 = false;
            this.btn_Demo.Text触发F4 = false;
            this.btn_Demo.Text触发F5 = false;
            this.btn_Demo.Text触发F6 = false;
            this.btn_Demo.Text触发F7 = false;
            this.btn_Demo.Text触发F8 = false;
            this.btn_Demo.Text触发F9 = false;
            this.btn_Demo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btn_SaveProject
            // 
            this.btn_SaveProject.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_SaveProject.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_SaveProject.Image = global::HMI.Properties.Resources.Save;
            this.btn_SaveProject.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_SaveProject.Image_isAutoHight = false;
            this.btn_SaveProject.Image_isAutoSize = true;
            this.btn_SaveProject.Location = new System.Drawing.Point(19, 209);
            this.btn_SaveProject.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_SaveProject.Name = "btn_SaveProject";
            this.btn_SaveProject.Size = new System.Drawing.Size(190, 48);
            this.btn_SaveProject.TabIndex = 114;
            this.btn_SaveProject.Text = "保存项目";
            this.btn_SaveProject.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_SaveProject.Text触发Alt = false;
            this.btn_SaveProject.Text触发Ctrl = false;
            this.btn_SaveProject.Text触发F1 = false;
            this.btn_SaveProject.Text触发F10 = false;
            this.btn_SaveProject.Text触发F11 = false;
            this.btn_SaveProject.Text触发F12 = false;
            this.btn_SaveProject.Text触发F2 = false;
            this.btn_SaveProject.Text触发F3 = false;
            this.btn_SaveProject.Text触发F4 = false;
            this.btn_SaveProject.Text触发F5 = false;
            this.btn_SaveProject.Text触发F6 = false;
            this.btn_SaveProject.Text触发F7 = false;
            this.btn_SaveProject.Text触发F8 = false;
            this.btn_SaveProject.Text触发F9 = false;
            this.btn_SaveProject.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btn_ResertApp
            // 
            this.btn_ResertApp.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_ResertApp.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_ResertApp.Image = global::HMI.Properties.Resources.restart;
            this.btn_ResertApp.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_ResertApp.Image_isAutoHight = false;
            this.btn_ResertApp.Image_isAutoSize = true;
            this.btn_ResertApp.Location = new System.Drawing.Point(19, 269);
            this.btn_ResertApp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ResertApp.Name = "btn_ResertApp";
            this.btn_ResertApp.Size = new System.Drawing.Size(190, 48);
            this.btn_ResertApp.TabIndex = 113;
            this.btn_ResertApp.Text = "软件重置";
            this.btn_ResertApp.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_ResertApp.Text触发Alt = false;
            this.btn_ResertApp.Text触发Ctrl = false;
            this.btn_ResertApp.Text触发F1 = false;
            this.btn_ResertApp.Text触发F10 = false;
            this.btn_ResertApp.Text触发F11 = false;
            this.btn_ResertApp.Text触发F12 = false;
            this.btn_ResertApp.Text触发F2 = false;
            this.btn_ResertApp.Text触发F3 = false;
            this.btn_ResertApp.Text触发F4 = false;
            this.btn_ResertApp.Text触发F5 = false;
            this.btn_ResertApp.Text触发F6 = false;
            this.btn_ResertApp.Text触发F7 = false;
            this.btn_ResertApp.Text触发F8 = false;
            this.btn_ResertApp.Text触发F9 = false;
            this.btn_ResertApp.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btn_Close
            // 
            this.btn_Close.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_Close.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_Close.Image = global::HMI.Properties.Resources.close;
            this.btn_Close.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_Close.Image_isAutoHight = false;
            this.btn_Close.Image_isAutoSize = true;
            this.btn_Close.Location = new System.Drawing.Point(19, 329);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(190, 48);
            this.btn_Close.TabIndex = 116;
            this.btn_Close.Text = "关闭";
            this.btn_Close.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_Close.Text触发Alt = false;
            this.btn_Close.Text触发Ctrl = false;
            this.btn_Close.Text触发F1 = false;
            this.btn_Close.Text触发F10 = false;
            this.btn_Close.Text触发F11 = false;
            this.btn_Close.Text触发F12 = false;
            this.btn_Close.Text触发F2 = false;
            this.btn_Close.Text触发F3 = false;
            this.btn_Close.Text触发F4 = false;
            this.btn_Close.Text触发F5 = false;
            this.btn_Close.Text触发F6 = false;
            this.btn_Close.Text触发F7 = false;
            this.btn_Close.Text触发F8 = false;
            this.btn_Close.Text触发F9 = false;
            this.btn_Close.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btn_Start
            // 
            this.btn_Start.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_Start.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_Start.Image = global::HMI.Properties.Resources.startnow;
            this.btn_Start.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_Start.Image_isAutoHight = false;
            this.btn_Start.Image_isAutoSize = true;
            this.btn_Start.Location = new System.Drawing.Point(19, 389);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(190, 48);
            this.btn_Start.TabIndex = 118;
            this.btn_Start.Text = "开始";
            this.btn_Start.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_Start.Text触发Alt = false;
            this.btn_Start.Text触发Ctrl = false;
            this.btn_Start.Text触发F1 = false;
            this.btn_Start.Text触发F10 = false;
            this.btn_Start.Text触发F11 = false;
            this.btn_Start.Text触发F12 = false;
            this.btn_Start.Text触发F2 = false;
            this.btn_Start.Text触发F3 = false;
            this.btn_Start.Text触发F4 = false;
            this.btn_Start.Text触发F5 = false;
            this.btn_Start.Text触发F6 = false;
            this.btn_Start.Text触发F7 = false;
            this.btn_Start.Text触发F8 = false;
            this.btn_Start.Text触发F9 = false;
            this.btn_Start.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btn_Option
            // 
            this.btn_Option.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Option.Location = new System.Drawing.Point(19, 449);
            this.btn_Option.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Option.Name = "btn_Option";
            this.btn_Option.Size = new System.Drawing.Size(190, 48);
            this.btn_Option.TabIndex = 117;
            this.btn_Option.Text = "软件设置";
            this.btn_Option.UseVisualStyleBackColor = true;
            // 
            // btn_SoftwareConfig
            // 
            this.btn_SoftwareConfig.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.btn_SoftwareConfig.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.btn_SoftwareConfig.Image = global::HMI.Properties.Resources.fast;
            this.btn_SoftwareConfig.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_SoftwareConfig.Image_isAutoHight = false;
            this.btn_SoftwareConfig.Image_isAutoSize = true;
            this.btn_SoftwareConfig.Location = new System.Drawing.Point(19, 509);
            this.btn_SoftwareConfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_SoftwareConfig.Name = "btn_SoftwareConfig";
            this.btn_SoftwareConfig.Size = new System.Drawing.Size(190, 48);
            this.btn_SoftwareConfig.TabIndex = 115;
            this.btn_SoftwareConfig.Text = "统计配置";
            this.btn_SoftwareConfig.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_SoftwareConfig.Text触发Alt = false;
            this.btn_SoftwareConfig.Text触发Ctrl = false;
            this.btn_SoftwareConfig.Text触发F1 = false;
            this.btn_SoftwareConfig.Text触发F10 = false;
            this.btn_SoftwareConfig.Text触发F11 = false;
            this.btn_SoftwareConfig.Text触发F12 = false;
            this.btn_SoftwareConfig.Text触发F2 = false;
            this.btn_SoftwareConfig.Text触发F3 = false;
            this.btn_SoftwareConfig.Text触发F4 = false;
            this.btn_SoftwareConfig.Text触发F5 = false;
            this.btn_SoftwareConfig.Text触发F6 = false;
            this.btn_SoftwareConfig.Text触发F7 = false;
            this.btn_SoftwareConfig.Text触发F8 = false;
            this.btn_SoftwareConfig.Text触发F9 = false;
            this.btn_SoftwareConfig.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // myLineControl1
            // 
            this.myLineControl1.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl1.Color = System.Drawing.Color.White;
            this.myLineControl1.LineHeight = 0F;
            this.myLineControl1.LineWidth = 0F;
            this.myLineControl1.Location = new System.Drawing.Point(4, 571);
            this.myLineControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myLineControl1.Name = "myLineControl1";
            this.myLineControl1.Size = new System.Drawing.Size(221, 10);
            this.myLineControl1.TabIndex = 119;
            // 
            // myLineControl2
            // 
            this.myLineControl2.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl2.Color = System.Drawing.Color.White;
            this.myLineControl2.LineHeight = 0F;
            this.myLineControl2.LineWidth = 0F;
            this.myLineControl2.Location = new System.Drawing.Point(4, 586);
            this.myLineControl2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myLineControl2.Name = "myLineControl2";
            this.myLineControl2.Size = new System.Drawing.Size(221, 10);
            this.myLineControl2.TabIndex = 120;
            // 
            // btn_Test
            // 
            this.btn_Test.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Test.Location = new System.Drawing.Point(23, 611);
            this.btn_Test.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(183, 48);
            this.btn_Test.TabIndex = 121;
            this.btn_Test.Text = "系统维护";
            this.btn_Test.UseVisualStyleBackColor = true;
            // 
            // btn_Back
            // 
            this.btn_Back.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Back.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.btn_Back.Image_isAutoHight = false;
            this.btn_Back.Image_isAutoSize = true;
            this.btn_Back.Location = new System.Drawing.Point(0, 0);
            this.btn_Back.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new System.Drawing.Size(229, 73);
            this.btn_Back.TabIndex = 1;
            this.btn_Back.Text = "Back";
            this.btn_Back.TextRect = new System.Drawing.Rectangle(38, 0, 126, 32);
            this.btn_Back.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btn_Back.Text触发Alt = false;
            this.btn_Back.Text触发Ctrl = false;
            this.btn_Back.Text触发F1 = false;
            this.btn_Back.Text触发F10 = false;
            this.btn_Back.Text触发F11 = false;
            this.btn_Back.Text触发F12 = false;
            this.btn_Back.Text触发F2 = false;
            this.btn_Back.Text触发F3 = false;
            this.btn_Back.Text触发F4 = false;
            this.btn_Back.Text触发F5 = false;
            this.btn_Back.Text触发F6 = false;
            this.btn_Back.Text触发F7 = false;
            this.btn_Back.Text触发F8 = false;
            this.btn_Back.Text触发F9 = false;
            // 
            // myPicAndTxtControl1
            // 
            this.myPicAndTxtControl1.Back_Color = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(230)))), ((int)(((byte)(253)))));
            this.myPicAndTxtControl1.Back_Color_MouseMove = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(169)))), ((int)(((byte)(255)))));
            this.myPicAndTxtControl1.Image = global::HMI.Properties.Resources.newbuild;
            this.myPicAndTxtControl1.Image_Align = HMI.MyControl.MyPicAndTxtControl.AlignModel.BottomCenter;
            this.myPicAndTxtControl1.Image_isAutoHight = false;
            this.myPicAndTxtControl1.Image_isAutoSize = true;
            this.myPicAndTxtControl1.Location = new System.Drawing.Point(19, 32);
            this.myPicAndTxtControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myPicAndTxtControl1.Name = "myPicAndTxtControl1";
            this.myPicAndTxtControl1.Size = new System.Drawing.Size(190, 43);
            this.myPicAndTxtControl1.TabIndex = 75;
            this.myPicAndTxtControl1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myPicAndTxtControl1.TextRect = new System.Drawing.Rectangle(10, 0, 170, 32);
            this.myPicAndTxtControl1.Text触发Alt = false;
            this.myPicAndTxtControl1.Text触发Ctrl = false;
            this.myPicAndTxtControl1.Text触发F1 = false;
            this.myPicAndTxtControl1.Text触发F10 = false;
            this.myPicAndTxtControl1.Text触发F11 = false;
            this.myPicAndTxtControl1.Text触发F12 = false;
            this.myPicAndTxtControl1.Text触发F2 = false;
            this.myPicAndTxtControl1.Text触发F3 = false;
            this.myPicAndTxtControl1.Text触发F4 = false;
            this.myPicAndTxtControl1.Text触发F5 = false;
            this.myPicAndTxtControl1.Text触发F6 = false;
            this.myPicAndTxtControl1.Text触发F7 = false;
            this.myPicAndTxtControl1.Text触发F8 = false;
            this.myPicAndTxtControl1.Text触发F9 = false;
            // 
            // FormFileMenu_Menu
            // 
            this.ClientSize = new System.Drawing.Size(229, 625);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FormFileMenu_Menu";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "HMI";
            this.Load += new System.EventHandler(this.FormFileMenu_Menu_Load);
            this.VisibleChanged += new System.EventHandler(this.FormFileMenu_Menu_VisibleChanged);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls are created in InitializeComponent; the handlers reach them only through these
        /// fields.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private MyLineControl myLineControl1;
        private MyPicAndTxtControl btn_Start;
        private MyPicAndTxtControl btn_NewProject;
        private MyPicAndTxtControl btn_OpenProject;
        private MyPicAndTxtControl btn_Demo;
        private MyPicAndTxtControl btn_SaveProject;
        private MyPicAndTxtControl btn_Close;
        private Button btn_Option;
        private MyLineControl myLineControl2;
        private System.Windows.Forms.Button btn_Test;
        private MyPicAndTxtControl btn_Back;
        private MyPicAndTxtControl btn_ResertApp;
        private MyPicAndTxtControl myPicAndTxtControl1;
        private MyPicAndTxtControl btn_SoftwareConfig;
    }
}
