using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HMI.From.FormCM.FormCMSysTem;
using WeifenLuo.WinFormsUI.Docking;

namespace HMI.Tests
{
    /// <summary>
    /// Reaches the forms that MainFrom hosts, as a user would find them on the screen.
    /// </summary>
    static class TestSupport
    {
        /// <summary>
        /// The program reads its config folder beside the running executable, which for the tests
        /// is the test host's: it gets the shipped files there before a test reads the texts.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void CopyConfig()
        {
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(Application.StartupPath, "config") + file.Substring(from.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static T Hosted<T>(MainFrom main) where T : Form
        {
            return main.dockPanel.Contents.OfType<DummyControlForm>().SelectMany(c => c.Controls.OfType<T>()).First();
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Answers the next message box with the given button, once it is shown.
        /// </summary>
        public static void AnswerMessageBox(DialogResult answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Dispose();
                    box.DialogResult = answer;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next file dialog with the given files, typed into it and opened, then the
        /// message box that follows, if an answer is given for it.
        /// </summary>
        public static void AnswerFileDialog(string[] files, DialogResult? messageBox = null)
        {
            Timer timer = new Timer { Interval = 300 };
            Form seen = null;
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name == "DialogForm");
                // The dialog takes its answer once it has settled on the screen.
                if (box != null && box == seen)
                {
                    timer.Dispose();
                    object dialog = box.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
                    ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                    if (messageBox != null)
                    {
                        AnswerMessageBox(messageBox.Value);
                    }
                }
                seen = box;
            };
            timer.Start();
        }

        /// <summary>
        /// A copy of the demo project in a folder of its own.
        /// </summary>
        public static string DemoCopy()
        {
            string path = Path.Combine(TempDir(), "demo.atk");
            File.Copy(Path.Combine(RepositoryRoot(), "Demo", "检查疲劳设备.atk"), path);
            return path;
        }

        public static string RepositoryRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "Demo")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hmi-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static MainFrom ShowMain(string path = "")
        {
            MainFrom main = new MainFrom(path);
            main.Show();
            Application.DoEvents();
            return main;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // net48 has no such attribute; the compiler takes its own by name.
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
