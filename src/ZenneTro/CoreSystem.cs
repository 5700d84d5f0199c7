using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenneTro
{
    /// <summary>
    /// The program's folders and the addresses of its server, which are settings.
    /// </summary>
    public class CoreSystem
    {
        public static CoreSystem Instance { get; } = new CoreSystem();

        /// <summary>
        /// The program's folder, ending in a separator.
        /// </summary>
        public string Path
        {
            get { return PathSplit(Application.StartupPath); }
        }

        public string SystemCache
        {
            get { return Path + "cache" + System.IO.Path.DirectorySeparatorChar; }
        }

        public string ApiURL
        {
            get { return AppConfigInfo.Instance.ApiURL; }
        }

        public string DemoURL
        {
            get { return AppConfigInfo.Instance.DemoURL; }
        }

        public string PathSplit(string path)
        {
            return path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? path : path + System.IO.Path.DirectorySeparatorChar;
        }

        public void InitPath(string dir)
        {
            Directory.CreateDirectory(dir);
        }
    }

    public static class ImageSource
    {
        /// <summary>
        /// The image of the file, read without keeping the file open.
        /// </summary>
        public static Image ReadImage(string path)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }
    }
}
