using System.IO;
using Newtonsoft.Json;

namespace ZenneTro.ProjectInfo
{
    /// <summary>
    /// The open project. Its own data is saved as JSON in the one project file; its resources stay in
    /// folders beside that file.
    /// </summary>
    public class ProjectManage
    {
        /// <summary>
        /// Full path of the project file.
        /// </summary>
        [JsonIgnore]
        public string ProjectPath { get; set; }

        public static ProjectManage Open(string path)
        {
            // Paths written for Windows (as the demo's) use backslashes.
            path = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
            ProjectManage project = JsonConvert.DeserializeObject<ProjectManage>(File.ReadAllText(path)) ?? new ProjectManage();
            project.ProjectPath = path;
            return project;
        }

        public void Save()
        {
            File.WriteAllText(ProjectPath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}
