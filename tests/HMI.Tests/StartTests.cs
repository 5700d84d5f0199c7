using HMI.From.FormFileMenu;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static HMI.Tests.TestSupport;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HMI.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheFileMenuAndTheStartPage()
        {
            // Program.Main runs the main window with no project when it is given none.
            using (MainFrom main = ShowMain())
            {
                Assert.True(main.MenuShow);
                Assert.True(Hosted<FormFileMenu_Menu>(main).Visible);
                DockContent start = (DockContent)main.ForthFormFileMenu;
                Assert.Equal(DockState.Document, start.DockState);
                Assert.True(start.Visible);
            }
        }
    }
}
