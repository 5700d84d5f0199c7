using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using HMI.From.FormCM.FormCMSysTem;
using HMI.From.FormFileMenu;
using HMI.OtherFunction.ProjectHistory;
using HMI.Theme;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro.ProjectInfo;

namespace HMI
{
    /// <summary>
    /// The main window: an MDI container whose client area is the docking panel that hosts every
    /// panel of the designer, under a menu strip with one item per panel.
    /// </summary>
    public class MainFrom : Form
    {
        public DockPanel dockPanel;
        public MenuStrip menuStrip;

        /// <summary>
        /// The open project; null when none is open.
        /// </summary>
        public ProjectManage Project;

        /// <summary>
        /// The panels that are shown by their type.
        /// </summary>
        public Dictionary<Type, object> ModuleServices = new Dictionary<Type, object>();

        public DisplayHelper DisplayHelper;

        /// <summary>
        /// The project file that MainFrom_Load opens.
        /// </summary>
        public string OpenFilePath { get; set; }

        private readonly DummyControlForm fileMenu;
        private readonly HomeForm homeForm;
        private readonly ProjectHistoryInfo historyInfo = new ProjectHistoryInfo();

        public MainFrom(string openFilePath)
        {
            this.OpenFilePath = openFilePath;
            InitializeComponent();
            this.DisplayHelper = new DisplayHelper(this);
            this.fileMenu = new DummyControlForm(new FormFileMenu_Menu(this));
            this.homeForm = new HomeForm(this);
            this.ModuleServices[typeof(HomeForm)] = this.homeForm;
            AddPanelMenu(this.fileMenu, () => MenuShow = true);
            AddPanelMenu(this.homeForm, () => this.homeForm.Show(this.dockPanel, DockState.Document));
            this.homeForm.Show(this.dockPanel, DockState.Document);
            MenuShow = true;
            this.Load += new EventHandler(MainFrom_Load);
        }

        private void InitializeComponent()
        {
            this.dockPanel = new DockPanel();
            this.menuStrip = new MenuStrip();
            this.SuspendLayout();
            this.dockPanel.Dock = DockStyle.Fill;
            this.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel.Theme = ThemeManage.GetTheme();
            this.menuStrip.Dock = DockStyle.Top;
            this.IsMdiContainer = true;
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "HMI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One menu strip item, named as the panel's title, that shows the panel.
        /// </summary>
        private void AddPanelMenu(Form panel, Action show)
        {
            this.menuStrip.Items.Add(new ToolStripMenuItem(panel.Text, null, (s, e) => show()));
        }

        /// <summary>
        /// Whether the file menu panel is shown.
        /// </summary>
        public bool MenuShow
        {
            get { return !this.fileMenu.IsHidden && this.fileMenu.DockPanel != null; }
            set
            {
                if (value)
                {
                    this.fileMenu.Show(this.dockPanel, DockState.DockLeft);
                }
                else
                {
                    this.fileMenu.Hide();
                }
            }
        }

        /// <summary>
        /// The start page, which hides once a recent project has been opened from it.
        /// </summary>
        public Form ForthFormFileMenu
        {
            get { return this.homeForm; }
        }

        public void MainFrom_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.OpenFilePath))
            {
                OpenDoc(this.OpenFilePath, true);
            }
        }

        /// <summary>
        /// Opens a project file; with addHistory it goes to the top of the recent projects.
        /// </summary>
        public bool OpenDoc(string path, bool addHistory)
        {
            ProjectManage project;
            try
            {
                project = ProjectManage.Open(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "HMI");
                return false;
            }
            this.Project = project;
            this.Text = "HMI - " + project.ProjectPath;
            if (addHistory)
            {
                this.historyInfo.ReadHistoryPath();
                this.historyInfo.SaveHistoryPath(project.ProjectPath);
                HistoryInfoModel entry = this.historyInfo.GetHistoryPath().Find(x => x.Path == project.ProjectPath);
                if (entry != null)
                {
                    this.historyInfo.MoveTop(entry);
                }
            }
            return true;
        }

        /// <summary>
        /// Closes the open project.
        /// </summary>
        public void ClearData()
        {
            this.Project = null;
            this.Text = "HMI";
        }

        /// <summary>
        /// Shows the open project's pages again.
        /// </summary>
        public void ImportViewPage()
        {
        }

        public void ActionCommand(string command)
        {
            switch (command)
            {
                case "保存":
                    SaveProject();
                    break;
            }
        }

        public bool SaveProject()
        {
            if (this.Project == null)
            {
                return false;
            }
            this.Project.Save();
            Utils.MainHelper.SaveFileCount++;
            return true;
        }

        /// <summary>
        /// Reads the user settings again.
        /// </summary>
        public void mSettingValueChanged()
        {
            Properties.Settings.Default.Reload();
        }
    }
}
