using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using HMI.From.ResourcesAttrForm;
using Newtonsoft.Json;

namespace ZenneTro.ProjectInfo
{
    /// <summary>
    /// A picture of the resource library: its file's name and the size it was stored at.
    /// </summary>
    public class PicInfo
    {
        public string picName { get; set; }

        public int picWidth { get; set; }

        public int picHeight { get; set; }
    }

    /// <summary>
    /// The list of the resource library's pictures.
    /// </summary>
    public class ResBinFile
    {
        public List<PicInfo> picInfoList { get; set; } = new List<PicInfo>();
    }

    /// <summary>
    /// The project's resource folder (Res beside the project file): the picture dialog's picture
    /// files, and ResLib.json that lists them.
    /// </summary>
    public class ResourcesStorage
    {
        private readonly string folder;

        public ResBinFile resBinFile = new ResBinFile();

        public ResourcesStorage(string projectPath, string folder = "Res")
        {
            this.folder = Path.Combine(Path.GetDirectoryName(projectPath), folder.Trim('/'));
        }

        private string LibPath
        {
            get { return Path.Combine(folder, "ResLib.json"); }
        }

        public void ReadResLib()
        {
            resBinFile = File.Exists(LibPath) ? JsonConvert.DeserializeObject<ResBinFile>(File.ReadAllText(LibPath)) : new ResBinFile();
        }

        /// <summary>
        /// Writes the pictures that have no file yet, in the given format, and the list of all.
        /// </summary>
        public void SaveResLib(List<PicModel> pics, PicSetting setting)
        {
            Directory.CreateDirectory(folder);
            foreach (PicModel pic in pics.Where(p => !File.Exists(Path.Combine(folder, p.PicName))))
            {
                setting.Save(pic.Pic, Path.Combine(folder, pic.PicName));
            }
            resBinFile.picInfoList = pics.Select(p => new PicInfo { picName = p.PicName, picWidth = p.Pic.Width, picHeight = p.Pic.Height }).ToList();
            File.WriteAllText(LibPath, JsonConvert.SerializeObject(resBinFile, Formatting.Indented));
        }

        /// <summary>
        /// The picture of that file name, or of that number before the extension; null when there
        /// is none. The file is not kept open.
        /// </summary>
        public Bitmap ReadPic(string name)
        {
            string path = Directory.Exists(folder) ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileName(f) == name || Path.GetFileNameWithoutExtension(f) == name) : null;
            if (path == null)
            {
                return null;
            }
            using (Image image = Image.FromFile(path))
            {
                return new Bitmap(image);
            }
        }

        public void DeleteFile(string name)
        {
            File.Delete(Path.Combine(folder, name));
        }
    }
}
