/*
 * Builds one file path from a folder, a subfolder and a file name.
 */
using System.IO;

namespace ZenneTro.Function
{
    public static class OperationFile
    {
        public static string CreatPath(string folder, string subFolder, string file)
        {
            return Path.Combine(folder, subFolder, file);
        }
    }
}
