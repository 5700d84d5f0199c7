using System.IO;

namespace HMI.OtherFunction.ProjectHistory
{
    public static class ProjectHistoryHelper
    {
        /// <summary>
        /// The logo picture a project may keep beside its file: the file's name with ".png".
        /// </summary>
        public static string GetLogoPath(string projectPath)
        {
            return Path.ChangeExtension(projectPath, ".png");
        }
    }
}
