/*
 * Drives the main window through whole project flows: creating a project, opening one from a start
 * argument, opening through the file menu, opening the demo, and using the recent-project list and
 * its hover tip. Each test builds a window with ShowMain, sometimes with a project path, then
 * checks main.Project.ProjectPath and whether the menu still shows. The recent-list test makes its
 * projects with Common.Common.NewProject so that they enter the history. It then reorders and
 * removes entries through each ProjectHistoryControl's handlers and compares the panel's
 * top-to-bottom order with what ProjectHistoryInfo reads back, so every change must reach the
 * stored history as well as the screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HMI.From.FormFileMenu;
using HMI.MyControl;
using HMI.MyControl.ProjectHistory;
using HMI.OtherFunction.ProjectHistory;
using Xunit;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    public class ProjectTests
    {
        public ProjectTests()
        {
            // Clearing HistoryPath keeps one test's recent-project history out of the next one;
            // xUnit builds a new instance for every test, so this runs before each.
            Properties.Settings.Default.HistoryPath = null;
        }

        [Fact]
        public void NewProjectIsCreatedOpenedAndSavedByTheSaveCommand()
        {
            string path = Path.Combine(TempDir(), "new.atk");
            using (MainFrom main = ShowMain())
            {
                // NewProject returns the path it created, writes the file and opens it in the
                // window, whose title must then name it.
                Assert.Equal(path, Common.Common.NewProject(path));
                Assert.True(File.Exists(path));
                Assert.Equal(path, main.Project.ProjectPath);
                Assert.Contains(path, main.Text);
                // The file is deleted first, so the later OpenDoc succeeds only if the 保存 command
                // wrote it again.
                File.Delete(path);
                main.ActionCommand("保存");
                Assert.True(main.OpenDoc(path, false));
            }
        }

        [Fact]
        public void StartWithProjectArgumentOpensIt()
        {
            string path = Path.Combine(TempDir(), "start.atk");
            // A file holding only an empty JSON object is enough for the start argument to open it
            // as a project.
            File.WriteAllText(path, "{}");
            using (MainFrom main = ShowMain(path))
            {
                Assert.Equal(path, main.Project.ProjectPath);
            }
        }

        [Fact]
        public void FileMenuOpenLoadsTheGivenFileAndHidesTheMenu()
        {
            string path = Path.Combine(TempDir(), "open.atk");
            File.WriteAllText(path, "{}");
            using (MainFrom main = ShowMain())
            {
                // The dialog answer is queued before the click, because the click opens the file
                // dialog modally and would wait for it.
                AnswerFileDialog(new[] { path });
                Field<MyPicAndTxtControl>(Hosted<FormFileMenu_Menu>(main), "btn_OpenProject").PerformClick();
                Assert.Equal(path, main.Project.ProjectPath);
                Assert.False(main.MenuShow);
            }
        }

        [Fact]
        public void DemoButtonOpensTheShippedDemo()
        {
            string saved = Environment.CurrentDirectory;
            // The expected demo path lies under the repository root, which becomes the working
            // folder for the click; the finally block restores the old folder even when an
            // assertion fails.
            Environment.CurrentDirectory = RepositoryRoot();
            try
            {
                using (MainFrom main = ShowMain())
                {
                    Field<MyPicAndTxtControl>(Hosted<FormFileMenu_Menu>(main), "btn_Demo").PerformClick();
                    Assert.Equal(Path.Combine(RepositoryRoot(), "Demo", "检查疲劳设备.atk"), main.Project.ProjectPath);
                    Assert.False(main.MenuShow);
                }
            }
            finally
            {
                Environment.CurrentDirectory = saved;
            }
        }

        [Fact]
        public void RecentListShowsNewestFirstAndItsMovesPersist()
        {
            string dir = TempDir();
            string[] paths = { Path.Combine(dir, "a.atk"), Path.Combine(dir, "b.atk"), Path.Combine(dir, "c.atk") };
            using (MainFrom main = ShowMain())
            {
                foreach (string path in paths)
                {
                    // Made in the order a, b, c, so c is the newest and must show first.
                    Common.Common.NewProject(path);
                }
                // btn_Start hosts FormFileMenu_Open, and DoEvents lets it lay out the recent
                // entries before they are read.
                Field<MyPicAndTxtControl>(Hosted<FormFileMenu_Menu>(main), "btn_Start").PerformClick();
                Application.DoEvents();
                FormFileMenu_Open open = Hosted<FormFileMenu_Open>(main);
                // Ordering by Top gives the order on screen, whatever the order of the panel's
                // Controls collection.
                Func<string[]> shown = () => Field<Panel>(open, "Panel_RecentProject").Controls.OfType<ProjectHistoryControl>()
                    .OrderBy(c => c.Top).Select(c => c.ProjectPath).ToArray();
                Func<string[]> stored = () => new ProjectHistoryInfo().GetHistoryRecordByDay().Select(m => m.Path).ToArray();
                Assert.Equal(new[] { paths[2], paths[1], paths[0] }, shown());
                // The day's header stands above the list, and the note below stays.
                Func<string> headers = () => Field<Label>(open, "label1").Text + "|" + Field<Label>(open, "label5").Text;
                // Header and note are joined with '|' so that one assertion checks both; the date
                // is today's because all three projects were just made.
                string today = DateTime.Now.ToString("yyyy-MM-dd  dddd") + "|7天以前的工程请点击更多查看";
                Assert.Equal(today, headers());

                ProjectHistoryControl middle = Field<Panel>(open, "Panel_RecentProject").Controls.OfType<ProjectHistoryControl>().First(c => c.ProjectPath == paths[1]);
                // TopClick moves b from the middle to the top, so c,b,a becomes b,c,a, and the
                // stored history must match.
                middle.TopClick(middle);
                Assert.Equal(new[] { paths[1], paths[2], paths[0] }, shown());
                Assert.Equal(shown(), stored());

                // BottomClick moves b to the end, so b,c,a becomes c,a,b.
                middle.BottomClick(middle);
                Assert.Equal(new[] { paths[2], paths[0], paths[1] }, shown());
                Assert.Equal(shown(), stored());

                ProjectHistoryControl first = Field<Panel>(open, "Panel_RecentProject").Controls.OfType<ProjectHistoryControl>().First(c => c.ProjectPath == paths[2]);
                // Closing c removes it from both the screen and the history, which leaves a,b.
                first.CloseClick(first);
                Assert.Equal(new[] { paths[0], paths[1] }, shown());
                Assert.Equal(shown(), stored());

                // The last entry of a day goes too.
                middle.CloseClick(middle);
                Assert.Equal(new[] { paths[0] }, shown());
                Assert.Equal(shown(), stored());

                // ClearData empties the current project, so the path checked next can only come
                // from the double-click.
                main.ClearData();
                middle.HisDoubleClick(middle);
                Assert.Equal(paths[1], main.Project.ProjectPath);
                // Shown again, the start page gives the same header.
                Assert.False(main.ForthFormFileMenu.Visible);
                // Opening the project hid the file menu, so btn_Start is clicked again to build
                // the start page anew.
                Field<MyPicAndTxtControl>(Hosted<FormFileMenu_Menu>(main), "btn_Start").PerformClick();
                Application.DoEvents();
                Assert.Equal(today, headers());
            }
        }

        [Fact]
        public void RestingTheMouseOnARecentProjectShowsItsPathAndKeepsRunning()
        {
            string path = Path.Combine(TempDir(), "hover.atk");
            using (MainFrom main = ShowMain())
            {
                Common.Common.NewProject(path);
                Field<MyPicAndTxtControl>(Hosted<FormFileMenu_Menu>(main), "btn_Start").PerformClick();
                Application.DoEvents();
                ProjectHistoryControl entry = Field<Panel>(Hosted<FormFileMenu_Open>(main), "Panel_RecentProject").Controls.OfType<ProjectHistoryControl>().First();
                ToolTip tip = Field<ToolTip>(entry, "toolTip_Info");
                // OnMouseEnter is called through reflection because no real pointer moves here; it
                // is what arms the tooltip.
                Call(entry, "OnMouseEnter", EventArgs.Empty);
                // The tip's timer first shows it, then arms itself with the pop-down delay.
                DateTime end = DateTime.Now.AddMilliseconds(500);
                // Messages are pumped for half a second instead of sleeping, so the tip's timer
                // can fire on this UI thread.
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                }
                Assert.Equal(path, tip.GetToolTip(entry));
                // A window that is still visible shows that the tip's timer did not stop the
                // program.
                Assert.True(main.Visible);
            }
        }
    }
}
