using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using HMI.From;
using HMI.From.FormChild;
using HMI.From.FormCM.FormCMSysTem;
using HMI.From.FormFileMenu;
using HMI.From.FormSub.FileComDownLoad;
using HMI.From.FormMenu;
using HMI.From.FormSub;
using HMI.From.FormSub.Emulator;
using HMI.From.ResourcesForm;
using HMI.Module;
using HMI.My;
using HMI.OtherFunction.ProjectHistory;
using HMI.Protocol;
using HMI.Theme;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;
using ZenneTro.CustomizeControl;
using ZenneTro.FunctionInterface;
using ZenneTro.ProjectInfo;
using ZenneTro.ResourcesInfoMessage;
using ZenneTro.ResourceManage;
using ZenneTro.UI;
using ZenneTro.ZenneTroPage;

namespace HMI
{
    /// <summary>
    /// The main window: an MDI container whose client area is the docking panel that hosts every
    /// panel of the designer, under a menu strip with one item per panel.
    /// </summary>
    public class MainFrom : Form, IUpdateZenneTro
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

        /// <summary>
        /// The page list, docked left.
        /// </summary>
        public DockContent leftSideFrom;

        /// <summary>
        /// The toolbox, docked beside the page list.
        /// </summary>
        public DockContent rightSideFrom;

        public FormMenu_Control ToolBoxForm;

        public C_QuickMenu c_QuickMenu1 = new C_QuickMenu { Visible = false };

        /// <summary>
        /// The output panel: the log of every part, and the error lists.
        /// </summary>
        public OutputForm outputWindow;

        /// <summary>
        /// The event scripts of the widget selected on the canvas.
        /// </summary>
        public EventEditForm eventEditForm;

        private ControlBasic eventControl;

        /// <summary>
        /// The project's function settings.
        /// </summary>
        public SysConfigForm sysConfigForm;

        private CommandComboForm commandView;

        /// <summary>
        /// The main window last made: the resource panels reach the page being edited through it.
        /// </summary>
        public static MainFrom FormControlSelect;

        /// <summary>
        /// The property panel of the main window last made.
        /// </summary>
        public static FrmProperty PropertyForm;

        public StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private readonly FrmProperty propertyForm;
        private readonly ShowPicForm picForm;
        private readonly From.ResourcesAttrForm.ShowPicForm picDialog;

        /// <summary>
        /// How pictures added to the picture dialog are compressed.
        /// </summary>
        public From.ResourcesAttrForm.PicSetting picSetting = new From.ResourcesAttrForm.PicSetting();
        // The resource panels, with what they use of the main window.
        public AudioForm AudioForm;
        public VideoForm VideoForm;
        public FontMesageForm FontForm;
        public NotifyMessages tb_notifyMessage;
        public ToolStripContainer toolStripContainer1 = new ToolStripContainer();
        public ImageList MyImageList2 = new ImageList();
        public ContextMenuStrip contextMenuStrip_Close = new ContextMenuStrip();

        private readonly DummyControlForm fileMenu;
        private readonly HomeForm homeForm;
        private readonly PageManageForm pageManageForm;
        private readonly EditForm editForm;
        private readonly FormMenu_Layout layoutForm;
        private readonly DummyControlForm layoutHost;
        private readonly ZenneTroCore zenneTro = new ZenneTroCore();
        private readonly Dictionary<ATKPageUIList, PageUIShowForm> pageForms = new Dictionary<ATKPageUIList, PageUIShowForm>();
        private readonly ProjectHistoryInfo historyInfo = new ProjectHistoryInfo();

        public MainFrom(string openFilePath)
        {
            this.OpenFilePath = openFilePath;
            InitializeComponent();
            this.DisplayHelper = new DisplayHelper(this);
            this.fileMenu = new DummyControlForm(new FormFileMenu_Menu(this));
            this.homeForm = new HomeForm(this);
            this.ModuleServices[typeof(HomeForm)] = this.homeForm;
            this.editForm = new EditForm(this);
            this.pageManageForm = new PageManageForm(this, this.editForm);
            this.leftSideFrom = this.pageManageForm;
            this.ToolBoxForm = new FormMenu_Control(this);
            this.rightSideFrom = new DummyControlForm(this.ToolBoxForm);
            this.layoutForm = new FormMenu_Layout(this);
            this.layoutHost = new DummyControlForm(this.layoutForm);
            this.eventEditForm = new EventEditForm(this);
            this.outputWindow = new OutputForm(this, this.eventEditForm);
            this.sysConfigForm = new SysConfigForm(this);
            this.sysConfigForm.SetLanguage();
            // Closing these panels hides them; their menu items show them again.
            this.eventEditForm.HideOnClose = true;
            this.sysConfigForm.HideOnClose = true;
            this.fileMenu.HideOnClose = this.homeForm.HideOnClose = this.pageManageForm.HideOnClose = true;
            this.rightSideFrom.HideOnClose = this.layoutHost.HideOnClose = true;
            AddPanelMenu(this.fileMenu, () => MenuShow = true);
            AddPanelMenu(this.homeForm, () => this.homeForm.Show(this.dockPanel, DockState.Document));
            AddPanelMenu(this.pageManageForm, () => this.pageManageForm.Show(this.dockPanel, DockState.DockLeft));
            AddPanelMenu(this.rightSideFrom, ShowToolBox);
            AddPanelMenu(this.layoutHost, ShowLayout);
            AddPanelMenu(this.outputWindow, () => this.outputWindow.Show(this.dockPanel, DockState.DockBottom));
            AddPanelMenu(this.eventEditForm, () => this.eventEditForm.Show(this.dockPanel, DockState.DockBottom));
            AddPanelMenu(this.sysConfigForm, () => this.sysConfigForm.Show(this.dockPanel, DockState.DockRight));
            // The file menu's save button is hidden at run time.
            this.menuStrip.Items.Add(new ToolStripMenuItem("保存", null, (s, e) => ActionCommand("保存")));
            this.menuStrip.Items.Add(new ToolStripMenuItem("仿真器", null, (s, e) => ShowEmulator()));
            // Closing the main window closes the emulator, which saves its settings.
            this.FormClosing += (s, e) => this.emulatorHost?.Close();
            AddPanelMenu(new COMDownLoadForm(this), ShowDownLoad);
            this.menuStrip.Items.Add(new ToolStripMenuItem(LanguageMgr.ConvertText(typeof(FormFileMenu_Demo).Name), null, (s, e) => ShowDemo()));
            FormManager.GetInstance().MdiParent = this;
            FormControlSelect = this;
            PropertyForm = this.propertyForm = new FrmProperty(this);
            this.picForm = new ShowPicForm(this);
            // Closed panels keep their state and come back from the menu.
            this.propertyForm.HideOnClose = this.picForm.HideOnClose = true;
            // The project tree opens a library in the library panel, and the project's own
            // pictures in the picture dialog.
            this.tv_pro.AfterSelect += (s, e) =>
            {
                if (e.Node.Name != "PicList")
                {
                    ProTree.SelectLib = e.Node.Name;
                    ShowPictures();
                }
            };
            this.tv_pro.NodeMouseClick += (s, e) =>
            {
                if (e.Node.Name == "PicList")
                {
                    ShowPicDialog();
                }
            };
            AddPanelMenu(this.propertyForm, () => this.propertyForm.Show(this.dockPanel, DockState.DockRight));
            AddPanelMenu(this.picForm, ShowPictures);
            this.tb_notifyMessage = new NotifyMessages(this);
            // Audio rows show a blank icon: the program's images are hidden resources.
            this.MyImageList2.Images.Add(new Bitmap(16, 16));
            this.contextMenuStrip_Close.Items.Add("关闭", null, (s, e) => (this.dockPanel.ActiveContent as DockContent)?.Hide());
            this.AudioForm = new AudioForm(this) { HideOnClose = true };
            this.VideoForm = new VideoForm(this);
            this.FontForm = new FontMesageForm(this) { HideOnClose = true };
            AddPanelMenu(this.AudioForm, () => ShowResourceForm(this.AudioForm));
            AddPanelMenu(this.VideoForm, () => ShowResourceForm(this.VideoForm));
            AddPanelMenu(this.FontForm, () => ShowResourceForm(this.FontForm));
            this.picDialog = new From.ResourcesAttrForm.ShowPicForm(this);
            AddPanelMenu(this.picDialog, ShowPicDialog);
            this.homeForm.Show(this.dockPanel, DockState.Document);
            MenuShow = true;
            this.Load += new EventHandler(MainFrom_Load);
        }

        private void InitializeComponent()
        {
            this.dockPanel = new DockPanel();
            this.menuStrip = new MenuStrip();
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.statusStrip.Items.Add(this.statusLabel);
            this.SuspendLayout();
            this.dockPanel.Dock = DockStyle.Fill;
            this.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel.DockLeftPortion = 0.45;
            this.dockPanel.DockBottomPortion = 0.35;
            this.dockPanel.DockRightPortion = 0.35;
            this.dockPanel.Theme = ThemeManage.GetTheme();
            this.menuStrip.Dock = DockStyle.Top;
            this.menuStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.IsMdiContainer = true;
            this.Controls.Add(this.c_QuickMenu1);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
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
        /// The open project, as the emulator names it.
        /// </summary>
        public ProjectManage MProject
        {
            get { return this.Project; }
        }

        /// <summary>
        /// The documents of the dock panel: with DocumentStyle.DockingWindow they are not MDI
        /// children, but stand where those would.
        /// </summary>
        public new Form[] MdiChildren
        {
            get { return this.dockPanel.Documents.OfType<Form>().ToArray(); }
        }

        private DummyControlForm emulatorHost;

        /// <summary>
        /// The emulator of the open project, docked at the right; closing its panel closes it.
        /// </summary>
        public void ShowEmulator()
        {
            if (this.Project == null)
            {
                return;
            }
            if (this.emulatorHost == null)
            {
                FormEmulator emulator = new FormEmulator(this, this.outputWindow);
                this.emulatorHost = new DummyControlForm(emulator);
                this.emulatorHost.FormClosing += (s, e) => emulator.Close();
                this.emulatorHost.FormClosed += (s, e) => this.emulatorHost = null;
            }
            // The emulator is laid out for a width of 360.
            this.dockPanel.DockRightPortion = 380;
            this.emulatorHost.Show(this.dockPanel, DockState.DockRight);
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

        /// <summary>
        /// The open project, as the event editor reaches it.
        /// </summary>
        public ProjectManage atkProject
        {
            get { return this.Project; }
        }

        /// <summary>
        /// Makes the objects that list a widget type's attributes.
        /// </summary>
        public ZenneTroCore CreatZenneTro
        {
            get { return this.zenneTro; }
        }

        /// <summary>
        /// The event editor panel.
        /// </summary>
        public EventEditForm MainFrom_AtkEvent
        {
            get { return this.eventEditForm; }
        }

        /// <summary>
        /// The view of the key, made the first time it is asked for; only the command view is
        /// known.
        /// </summary>
        public object GetViewOrNew(string key)
        {
            if (key != ConstValue.viewCommand)
            {
                return null;
            }
            return this.commandView ?? (this.commandView = new CommandComboForm(this));
        }

        public ZenneTroCore GetZenneTro()
        {
            return this.zenneTro;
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
            this.pageManageForm.NewProject(project);
            this.Text = "HMI - " + project.ProjectPath;
            if (project.CurPage != null)
            {
                this.pageManageForm.SelectPage(project.CurPage);
            }
            this.pageManageForm.ResetRefreshPage();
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
        /// 1: the given project becomes the open one, its panels are shown; 2: the page tabs of
        /// pages no longer in the project close. Returns 1 when done.
        /// </summary>
        public int RefreshProject(int mode, ProjectManage project = null)
        {
            if (mode == 1)
            {
                // The emulator saves its settings beside the project that closes, while its page
                // tabs are open; the next 仿真器 builds it on the new project.
                this.emulatorHost?.Close();
            }
            foreach (ATKPageUIList page in this.pageForms.Keys.ToList())
            {
                if (mode == 1 || this.Project.PageList.GetIndex(page) < 0)
                {
                    this.pageForms[page].Close();
                    this.pageForms.Remove(page);
                }
            }
            if (mode == 1)
            {
                ShowControlEvents(null);
                // The pictures of the project that closes stay in it.
                this.picForm.Save_FormClose();
                if (this.Project != null)
                {
                    this.picDialog.Save_FormClose();
                }
                this.Project = project;
                this.sysConfigForm.NewProject(project);
                this.picForm.NewProject(project);
                if (project != null)
                {
                    project.PageUI = this.pageManageForm;
                    this.picDialog.NewProject(project);
                    project.ApiList = this.eventEditForm.ShowApiList;
                    // Under the canvas: the event editor, the output on its right.
                    this.eventEditForm.Show(this.dockPanel, DockState.DockBottom);
                    this.outputWindow.Show(this.eventEditForm.Pane, DockAlignment.Right, 0.35);
                    this.pageManageForm.Show(this.dockPanel, DockState.DockLeft);
                    ShowToolBox();
                    ShowLayout();
                    // The property panel and the library panel wait at the right edge, as the
                    // resource panels do, until the project tree or their menu items dock them.
                    this.picForm.SelectLib(ProTree.SelectLib);
                    ES_Tree.UpdateTreeNodeImage(this.tv_pro, this.tabProperty);
                    foreach (DockContent form in new DockContent[] { this.propertyForm, this.picForm })
                    {
                        if (form.DockPanel == null)
                        {
                            form.Show(this.dockPanel, DockState.DockRightAutoHide);
                        }
                        else
                        {
                            form.Show();
                        }
                    }
                }
                else
                {
                    this.picForm.Hide();
                    this.propertyForm.Hide();
                }
                ShowResources(project);
            }
            return 1;
        }

        /// <summary>
        /// Shows the output panel, or hides it when it shows.
        /// </summary>
        public void ShowOutputForm()
        {
            if (this.outputWindow.DockPanel != null && !this.outputWindow.IsHidden)
            {
                this.outputWindow.Hide();
            }
            else
            {
                this.outputWindow.Show(this.dockPanel, DockState.DockBottom);
            }
        }

        /// <summary>
        /// The picture library panel, a tab beside the property panel, showing the library chosen
        /// in the project tree; only while a project is open.
        /// </summary>
        private void ShowPictures()
        {
            if (this.Project != null)
            {
                this.picForm.SelectLib(ProTree.SelectLib);
                ES_Tree.UpdateTreeNodeImage(this.tv_pro, this.tabProperty);
                this.picForm.Show(this.dockPanel, DockState.DockRight);
            }
        }

        /// <summary>
        /// The picture dialog of the open project.
        /// </summary>
        private void ShowPicDialog()
        {
            if (this.Project != null)
            {
                this.picDialog.ShowDialog(this);
            }
        }

        public ProjectManage mainProject
        {
            get { return this.Project; }
        }

        /// <summary>
        /// The open project's resource folder.
        /// </summary>
        public ResourcesStorage ResourcesStorage
        {
            get { return new ResourcesStorage(this.Project.ProjectPath); }
        }

        /// <summary>
        /// The picture dialog's pictures are stored in the project's resource folder, new ones
        /// compressed as picSetting says; new ones take their image's size.
        /// </summary>
        public void CreateAttProject(ProjectManage project)
        {
            foreach (PicModel pic in project.PicList.Where(p => p.Width == 0))
            {
                pic.Width = pic.Pic.Width;
                pic.Height = pic.Pic.Height;
            }
            new ResourcesStorage(project.ProjectPath).SaveResLib(project.PicList, this.picSetting);
            Set_States(true, "{0}");
        }

        public TreeView tv_pro
        {
            get { return this.propertyForm.tv_pro; }
        }

        public TabControl tabProperty
        {
            get { return this.propertyForm.tabProperty; }
        }

        /// <summary>
        /// The picture dialog's attribute view is the property panel.
        /// </summary>
        public FrmProperty AssetWidget
        {
            get { return this.propertyForm; }
        }

        /// <summary>
        /// The widgets selected on the page being edited.
        /// </summary>
        public List<ControlBasic> AllControl
        {
            get { return this.Project?.CurPage?.SelectedControls ?? new List<ControlBasic>(); }
        }

        /// <summary>
        /// The editors that take the focus from a text box before the picture selection changes.
        /// </summary>
        public Control FlexControl
        {
            get { return this.propertyForm.controlGrid; }
        }

        public Control MEthernetIPControl
        {
            get { return this.propertyForm.controlGrid; }
        }

        /// <summary>
        /// Puts a picture widget showing the picture at index of the library on the page being
        /// edited, at the picture's size.
        /// </summary>
        public void AddPic(int index)
        {
            DrawArea area = GetSelectForm();
            List<PicModel> pics = t_Pic.GetLib();
            if (area != null && index >= 0 && index < pics.Count)
            {
                ControlBasic control = area.AddControl(ControlType.PICTURE, true);
                control.PictureID = pics[index].PicID;
                control.Width = pics[index].ImageWidth;
                control.Height = pics[index].ImageHeight;
            }
        }

        /// <summary>
        /// Opens the page on the canvas with the widget as the only one selected.
        /// </summary>
        public void SelectControl(ATKPageUIList page, ControlBasic control)
        {
            OpenPage(this.Project.PageList.GetIndex(page));
            page.Controls.ForEach(c => c.Selected = c == control);
            GetSelectForm().Invalidate();
            ShowControlEvents(control);
        }

        /// <summary>
        /// The event editor shows the events of the widget, or none.
        /// </summary>
        private void ShowControlEvents(ControlBasic control)
        {
            if (control == this.eventControl)
            {
                return;
            }
            this.eventControl = control;
            this.eventEditForm.ClearEvent();
            if (control != null)
            {
                this.eventEditForm.RefreshControl(control);
                this.eventEditForm.RefreshControl();
            }
        }

        /// <summary>
        /// Shows the property panel at the tab of that index, the widget tab holding the last
        /// selected widget.
        /// </summary>
        public void ShowRightMenuForm(int index)
        {
            this.propertyForm.controlGrid.SelectedObject = AllControl.LastOrDefault();
            this.propertyForm.tabProperty.SelectedIndex = index;
            this.propertyForm.Show(this.dockPanel, DockState.DockRight);
        }

        public void ShowRightMenu()
        {
            ShowRightMenuForm(this.propertyForm.tabProperty.SelectedIndex);
        }

        public DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(this, text, caption);
        }

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        /// <summary>
        /// The status bar's text.
        /// </summary>
        public string StatusInfo
        {
            set { this.statusLabel.Text = value; }
        }

        /// <summary>
        /// Marks the open project changed (a star in the title) and shows the text, its {0} being
        /// the project's file, in the status bar.
        /// </summary>
        public void Set_States(bool changed, string text)
        {
            this.Text = "HMI - " + this.Project?.ProjectPath + (changed ? " *" : "");
            StatusInfo = string.Format(text, this.Project?.ProjectPath);
        }

        /// <summary>
        /// The resource panels show the open project's resources, and hide when none is open.
        /// </summary>
        private void ShowResources(ProjectManage project)
        {
            if (project == null)
            {
                this.AudioForm.Hide();
                this.VideoForm.Hide();
                this.FontForm.Hide();
                return;
            }
            project.HmiEquipmentData.DPanel = this.dockPanel;
            project.HmiEquipmentData.mainForm = this;
            foreach (DockContent form in new DockContent[] { this.AudioForm, this.VideoForm, this.FontForm })
            {
                // They wait at the right edge, where the emulator docks, until their menu item
                // docks them.
                if (form.DockPanel == null)
                {
                    form.Show(this.dockPanel, DockState.DockRightAutoHide);
                }
                else
                {
                    form.Show();
                }
            }
            this.AudioForm.NewProject(project);
            this.VideoForm.NewProject(project);
            this.FontForm.NewProject(project);
        }

        private void ShowResourceForm(DockContent form)
        {
            if (this.Project != null)
            {
                form.Show(this.dockPanel, DockState.DockRight);
            }
        }

        /// <summary>
        /// The layout tools float over the window.
        /// </summary>
        private void ShowLayout()
        {
            this.layoutForm.Show();
            this.layoutHost.Show(this.dockPanel, new System.Drawing.Rectangle(this.Right - 560, this.Bottom - 420, 540, 400));
        }

        /// <summary>
        /// The serial download of the open project, as a dialog.
        /// </summary>
        private void ShowDownLoad()
        {
            if (this.Project != null)
            {
                using (COMDownLoadForm form = new COMDownLoadForm(this))
                {
                    form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The title names the project file; its path holds the name.
        /// </summary>
        public void SetWindowText(string name, string path)
        {
            this.Text = "HMI - " + path;
        }

        /// <summary>
        /// The window whose settings follow a project: the main window itself.
        /// </summary>
        public MainFrom ApplicationForm
        {
            get { return this; }
        }

        /// <summary>
        /// The given project becomes the open one, unless it already is.
        /// </summary>
        public void LoadProjectSetting(ProjectManage project)
        {
            if (this.Project != project)
            {
                RefreshProject(1, project);
            }
        }

        private void ShowToolBox()
        {
            this.ToolBoxForm.Show();
            if (this.pageManageForm.Pane != null)
            {
                this.rightSideFrom.Show(this.pageManageForm.Pane, DockAlignment.Right, 0.51);
            }
            else
            {
                this.rightSideFrom.Show(this.dockPanel, DockState.DockLeft);
            }
        }

        /// <summary>
        /// Opens the page at index (the first one when index is outside the list) on the canvas.
        /// </summary>
        public void OpenPage(int index)
        {
            if (this.Project == null || this.Project.PageList.PageCount == 0)
            {
                return;
            }
            ATKPageUIList page = this.Project.PageList[index >= 0 && index < this.Project.PageList.PageCount ? index : 0];
            PageUIShowForm form;
            if (!this.pageForms.TryGetValue(page, out form))
            {
                form = new PageUIShowForm(this, this, this.editForm, page, this.Project);
                form.FormClosed += (s, e) => this.pageForms.Remove(page);
                // A widget selected on the canvas shows its events in the event editor.
                form.Controls.OfType<DrawArea>().First().MouseDown += (s, e) => ShowControlEvents(page.SelectedControls.LastOrDefault());
                // A page tab that comes to the front (its tab clicked) is the one being edited.
                form.VisibleChanged += (s, e) =>
                {
                    if (form.Visible)
                    {
                        ActivatePage(page, form);
                    }
                };
                this.pageForms[page] = form;
            }
            form.Show(this.dockPanel, DockState.Document);
            ActivatePage(page, form);
        }

        private void ActivatePage(ATKPageUIList page, PageUIShowForm form)
        {
            this.Project.CurPage = page;
            this.layoutForm.SetPage(page);
            // Mono raises Activated only for top-level windows, not for a docked page tab, so
            // the tab is activated here as an MDI child would be.
            typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The canvas of the current page, or null when no page is open.
        /// </summary>
        public DrawArea GetSelectForm()
        {
            PageUIShowForm form;
            if (this.Project == null || this.Project.CurPage == null || !this.pageForms.TryGetValue(this.Project.CurPage, out form))
            {
                return null;
            }
            return form.Controls.OfType<DrawArea>().First();
        }

        /// <summary>
        /// Adds a screen widget (kind 4 of the toolbox) to the current page.
        /// </summary>
        public void addFormScreenPro(int kind)
        {
            GetSelectForm()?.AddControl(ControlType.SCREEN, true);
        }

        /// <summary>
        /// The toolbox goes back to the main menu panel.
        /// </summary>
        public void show_panel_menu()
        {
            this.rightSideFrom.Hide();
            this.ToolBoxForm.Show();
            MenuShow = true;
        }

        /// <summary>
        /// Closes the open project.
        /// </summary>
        public void ClearData()
        {
            this.pageManageForm.NewProject(null);
            this.Text = "HMI";
        }

        /// <summary>
        /// Shows the open project's pages again: the page list, and the current page on the canvas.
        /// </summary>
        public void ImportViewPage()
        {
            if (this.Project != null)
            {
                this.pageManageForm.Show(this.dockPanel, DockState.DockLeft);
                OpenPage(this.Project.PageList.GetIndex(this.Project.CurPage));
            }
        }

        public void ActionCommand(string command)
        {
            switch (command)
            {
                case "保存":
                    SaveProject();
                    break;
                case "设置":
                    using (FormFileMenu_SoftwareConfig config = new FormFileMenu_SoftwareConfig(this))
                    {
                        config.ShowDialog(this);
                    }
                    AppConfigInfo.Instance.SaveConfig();
                    break;
            }
        }

        /// <summary>
        /// The demo dialog, which closes once a demo is opened.
        /// </summary>
        public void ShowDemo()
        {
            using (FormFileMenu_Demo demo = new FormFileMenu_Demo(this))
            {
                demo.ShowDialog(this);
            }
        }

        /// <summary>
        /// The device model of the series and model names picked for a demo.
        /// </summary>
        public HWInfoModel ControlDialogInit(string serial, string model)
        {
            return new HWInfoModel { Name = model, Description = serial, HWVer = new List<int>() };
        }

        public ProjectManage project
        {
            get { return this.Project; }
        }

        public HmiEquipment hmiEquipment
        {
            get { return this.Project?.HmiEquipmentData; }
        }

        // The project also keeps the undo steps, the font uses and the text attributes.
        public ProjectManage eater
        {
            get { return this.Project; }
        }

        public ProjectManage dataSet
        {
            get { return this.Project; }
        }

        public MainFrom win_list
        {
            get { return this; }
        }

        public MainFrom dragFromNameFrom
        {
            get { return this; }
        }

        /// <summary>
        /// The canvas of the current page, or the dock panel when none is open.
        /// </summary>
        public Control dragNameFrom
        {
            get { return (Control)GetSelectForm() ?? this.dockPanel; }
        }

        /// <summary>
        /// The text of the last selected text widget on the current page.
        /// </summary>
        public MyRichText rtf
        {
            get { return new MyRichText(this.Project?.CurPage?.SelectedControls.LastOrDefault(c => c.Type == ControlType.TEXT), GetSelectForm()); }
        }

        /// <summary>
        /// A copy of the project's font of that ID, named by its file; null when there is none.
        /// </summary>
        public FontModel GetFontByID(int id)
        {
            FontModel font = this.Project?.Fonts.Find(f => f.fontID == id);
            return font == null ? null : new FontModel { fontID = font.fontID, fontName = font.fontName, fontSize = font.fontSize, showName = font.fontName };
        }

        /// <summary>
        /// Opens the page of the text's widget and selects the widget.
        /// </summary>
        public void selectText(MyRichText text)
        {
            OpenPage(this.Project.PageList.GetIndex(this.Project.PageList.Pages.First(p => p.Controls.Contains(text.Widget))));
            text.Widget.Selected = true;
            GetSelectForm()?.Invalidate();
        }

        /// <summary>
        /// Checks the menu item of the panel that came to the front.
        /// </summary>
        public void remarkWin(DockContent win)
        {
            foreach (ToolStripMenuItem item in this.menuStrip.Items.OfType<ToolStripMenuItem>())
            {
                item.Checked = item.Text == win.Text;
            }
        }

        public void SaveData(bool showTip)
        {
            SaveProject();
        }

        public bool SaveProject()
        {
            if (this.Project == null)
            {
                return false;
            }
            this.Project.Save();
            this.Text = "HMI - " + this.Project.ProjectPath;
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
