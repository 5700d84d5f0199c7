using System.Linq;
using System.Windows.Forms;
using ZenneTro.ProjectInfo;

namespace HMI.Common
{
    /// <summary>
    /// The file dialogs of the project commands.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Asks for the file of a new project, creates and opens it; null when cancelled.
        /// </summary>
        public static string New(string title, string kind)
        {
            SaveFileDialog dialog = new SaveFileDialog { Title = title, Filter = Filter(kind) };
            return dialog.ShowDialog() == DialogResult.OK ? NewProject(dialog.FileName) : null;
        }

        /// <summary>
        /// Creates an empty project in the given file and opens it in the main window.
        /// </summary>
        public static string NewProject(string path)
        {
            ProjectManage.New(path).Save();
            MainFrom main = Application.OpenForms.OfType<MainFrom>().LastOrDefault();
            return main != null && main.OpenDoc(path, true) ? path : null;
        }

        /// <summary>
        /// Asks for a project file to open; null when cancelled.
        /// </summary>
        public static string Open(string title, string kind)
        {
            OpenFileDialog dialog = new OpenFileDialog { Title = title, Filter = Filter(kind) };
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }

        private static string Filter(string kind)
        {
            return kind == "all_project" ? "工程文件(*.atk;*.kml)|*.atk;*.kml" : "工程文件(*.atk)|*.atk";
        }
    }
}
