using System.Linq;
using System.Windows.Forms;
using HMI;
using HMI.Theme;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HMI.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHostsThemedDockPanelWithDocumentAndDockedPanels()
        {
            using (MainFrom main = new MainFrom(""))
            {
                main.Show();
                Assert.True(main.IsMdiContainer);
                Assert.Same(ThemeManage.GetTheme(), main.dockPanel.Theme);

                DockContent document = new DockContent { Text = "doc" };
                DockContent left = new DockContent { Text = "left" };
                document.Show(main.dockPanel, DockState.Document);
                left.Show(main.dockPanel, DockState.DockLeft);
                Application.DoEvents();

                Assert.Equal(DockState.Document, document.DockState);
                Assert.Equal(DockState.DockLeft, left.DockState);
                Assert.Contains(document, main.dockPanel.Documents.Cast<IDockContent>());
                Assert.True(left.Visible);
            }
        }

        [Fact]
        public void ThemeIndexSelectsThemeAndFallsBackToFirst()
        {
            ThemeBase[] themes = (ThemeBase[])ThemeManage.ThemeBases;
            int saved = Properties.Settings.Default.ThemeIndex;
            try
            {
                Properties.Settings.Default.ThemeIndex = 2;
                Assert.Same(themes[2], ThemeManage.GetTheme());
                Properties.Settings.Default.ThemeIndex = 3;
                Assert.Same(themes[0], ThemeManage.GetTheme());
                Properties.Settings.Default.ThemeIndex = -1;
                Assert.Same(themes[0], ThemeManage.GetTheme());
            }
            finally
            {
                Properties.Settings.Default.ThemeIndex = saved;
            }
        }
    }
}
