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
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static T Hosted<T>(MainFrom main) where T : Form
        {
            return main.dockPanel.Contents.OfType<DummyControlForm>().SelectMany(c => c.Controls.OfType<T>()).First();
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
