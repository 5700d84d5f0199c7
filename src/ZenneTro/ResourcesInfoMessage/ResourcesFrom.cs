using System.IO;
using System.Linq;
using System.Windows.Forms;
using HMI;
using ZenneTro.ProjectInfo;

namespace ZenneTro.ResourcesInfoMessage
{
    /// <summary>
    /// The resource lists of the project open in the main window, and their files.
    /// </summary>
    public static class ResourcesFrom
    {
        private static ProjectManage Project
        {
            get { return Application.OpenForms.OfType<MainFrom>().LastOrDefault()?.Project; }
        }

        public static string InitialFilter(VariableSets.ResourcesType type)
        {
            return "音频文件(*.wav;*.mp3)|*.wav;*.mp3";
        }

        public static string Folder(ProjectManage project, VariableSets.ResourcesType type)
        {
            return Path.Combine(project.ProjectFilePath, type.ToString());
        }

        /// <summary>
        /// The audio of a row of the audio list ("ImageAudioNameToShow |   Name"), or null.
        /// </summary>
        public static AudioModel GetAudioList(string text)
        {
            return Project?.AudioModels.Find(a => a.ImageAudioNameToShow + " |   " + a.Name == text);
        }

        /// <summary>
        /// Deletes the files of the project's audio folder that no audio of the project uses.
        /// </summary>
        public static void DelOldFiles()
        {
            ProjectManage project = Project;
            string folder = project == null ? null : Folder(project, VariableSets.ResourcesType.Audio);
            if (folder == null || !Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                if (!project.AudioModels.Any(a => Path.GetFullPath(a.AudioPath) == Path.GetFullPath(file)))
                {
                    File.Delete(file);
                }
            }
        }
    }
}
