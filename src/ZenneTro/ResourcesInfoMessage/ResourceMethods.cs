using System.IO;
using HMI;

namespace ZenneTro.ResourcesInfoMessage
{
    /// <summary>
    /// Adds, replaces, deletes and opens the resource files of the open project. The panels keep
    /// the project's lists themselves.
    /// </summary>
    public static class ResourceMethods
    {
        /// <summary>
        /// Copies the file into the project's folder of its type and makes its model.
        /// </summary>
        public static void AddResources(MainFrom main, VariableSets.ResourcesType type, out AudioModel audio, int id, string name, string path)
        {
            string folder = ResourcesFrom.Folder(main.Project, type);
            Directory.CreateDirectory(folder);
            string target = Path.Combine(folder, name);
            if (Path.GetFullPath(path) != Path.GetFullPath(target))
            {
                File.Copy(path, target, true);
            }
            audio = new AudioModel { ID = id, Name = name, AudioPath = target, ImageAudioNameToShow = id.ToString() };
        }

        /// <summary>
        /// Takes the resource out of the project, with its file, to be added again under its ID.
        /// </summary>
        public static void ReplaceResources(VariableSets.ResourcesType type, AudioModel audio, MainFrom main)
        {
            main.Project.AudioModels.Remove(audio);
            DeleteResource(type, audio, main);
        }

        /// <summary>
        /// Deletes the resource's file; null (a resource no longer listed) deletes nothing.
        /// </summary>
        public static void DeleteResource(VariableSets.ResourcesType type, AudioModel audio, MainFrom main)
        {
            if (audio != null && File.Exists(audio.AudioPath))
            {
                File.Delete(audio.AudioPath);
            }
        }

        /// <summary>
        /// Plays the audio in the program's media player.
        /// </summary>
        public static void OpenResourceDoubleClick(AudioModel audio, MainFrom main)
        {
            if (audio == null || !File.Exists(audio.AudioPath))
            {
                main.tb_notifyMessage.AddNotifyWarning(string.Format(Language.Translate("Messages.AudioAbsenceData"), audio?.Name));
                return;
            }
            VariableSets.timeLineWorkControl.audioControl.Play(audio.AudioPath);
        }
    }
}
