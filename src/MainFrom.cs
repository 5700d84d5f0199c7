using System;
using System.Windows.Forms;
using HMI.Theme;
using WeifenLuo.WinFormsUI.Docking;

namespace HMI
{
    /// <summary>
    /// The main window: an MDI container whose client area is the docking panel that hosts every
    /// panel of the designer, under a menu strip with one item per panel.
    /// </summary>
    public partial class MainFrom : Form
    {
        public DockPanel dockPanel;
        public MenuStrip menuStrip;

        public string OpenFilePath { get; set; }

        public MainFrom(string openFilePath)
        {
            this.OpenFilePath = openFilePath;
            InitializeComponent();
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
    }
}
