using System.Collections.Generic;
using System.IO;
using System.Linq;
using HMI;
using HMI.Module;
using Newtonsoft.Json;
using ZenneTro.ProjectInfo;

namespace ZenneTro.ResourceManage
{
    /// <summary>
    /// The picture table of the open project: one list per library of the project tree, kept in
    /// ResManage\t_Pic.json under the project and written whenever a library's list is saved.
    /// </summary>
    public static class t_Pic
    {
        /// <summary>
        /// The pictures of the library chosen in the project tree, in a list of their own:
        /// callers may remove them from the library's list while they walk this one.
        /// </summary>
        public static IEnumerable<PicModel> GetAllPicFiles()
        {
            return GetLib().ToList();
        }

        public static void SaveAllPicFiles(List<PicModel> pics)
        {
            GetLibs()[ProTree.SelectLib] = pics;
            ProjectManage project = MainFrom.FormControlSelect.Project;
            Directory.CreateDirectory(Path.GetDirectoryName(TablePath(project)));
            File.WriteAllText(TablePath(project), JsonConvert.SerializeObject(project.PicLibrary, Formatting.Indented));
        }

        /// <summary>
        /// The library's own list, made empty the first time.
        /// </summary>
        public static List<PicModel> GetLib()
        {
            Dictionary<string, List<PicModel>> libs = GetLibs();
            if (!libs.ContainsKey(ProTree.SelectLib))
            {
                libs[ProTree.SelectLib] = new List<PicModel>();
            }
            return libs[ProTree.SelectLib];
        }

        /// <summary>
        /// The picture of that id in any library of the open project, or null.
        /// </summary>
        public static PicModel FindPic(int id)
        {
            return GetLibs().Values.SelectMany(l => l).FirstOrDefault(p => p.PicID == id);
        }

        /// <summary>
        /// Every library of the open project, read from its table the first time.
        /// </summary>
        public static Dictionary<string, List<PicModel>> GetLibs()
        {
            ProjectManage project = MainFrom.FormControlSelect.Project;
            if (project.PicLibrary == null)
            {
                string path = TablePath(project);
                project.PicLibrary = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, List<PicModel>>>(File.ReadAllText(path)) : new Dictionary<string, List<PicModel>>();
            }
            return project.PicLibrary;
        }

        private static string TablePath(ProjectManage project)
        {
            return Path.Combine(project.ProjectFilePath, "ResManage", "t_Pic.json");
        }
    }
}
