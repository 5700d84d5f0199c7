/*
 * Tests drive the HMI program through live WinForms windows and reflection. One test shows the
 * main window and checks its file menu and docked start page; the others invoke private static
 * methods of HMI.Program by name. Parallel runs are disabled so that only one test's forms are
 * ever open at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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

        /// <summary>
        /// Looks up HMI.Program in the assembly that holds MainFrom and invokes its non-public
        /// static method with the given arguments.
        /// </summary>
        private static object CallProgram(string name, params object[] args)
        {
            return typeof(MainFrom).Assembly.GetType("HMI.Program").GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        [Fact]
        public void AProjectFileThatCannotBeOpenedForWritingIsTakenAsOccupied()
        {
            // The running program's own executable is busy: it cannot be opened read-write.
            Assert.True((bool)CallProgram("IsOccupied", "/proc/self/exe"));
            Assert.False((bool)CallProgram("IsOccupied", DemoCopy()));
        }

        [Fact]
        public void AnErrorInAWindowsHandlerIsShown()
        {
            string shown = null;
            // The handler blocks inside a modal dialog, so this timer ticks within that dialog's
            // message loop and polls every 100 ms for it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    // Disposing first stops further ticks once the dialog is found.
                    timer.Dispose();
                    shown = Field<string>(box, "msgbox_text");
                    // Setting DialogResult closes the modal dialog, letting the handler call
                    // return.
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            CallProgram("Application_ThreadException", null, new ThreadExceptionEventArgs(new IOException("The page file is locked.")));
            // Stops the timer in case no dialog ever appeared.
            timer.Dispose();
            Assert.Equal("The page file is locked.", shown);
        }
    }
}
