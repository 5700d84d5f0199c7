using System;
using System.IO;

namespace ZenneTro.Function
{
    /// <summary>
    /// The program's INI file (Structure/HMI.ini beside the program), read by section and key.
    /// </summary>
    public static class OperationINI
    {
        /// <summary>
        /// The folder of the program's structure files.
        /// </summary>
        public static string Structure
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Structure"); }
        }

        /// <summary>
        /// The value of the key in the section, or "" when there is none.
        /// </summary>
        public static string Read(string section, string key)
        {
            string path = Path.Combine(Structure, "HMI.ini");
            string current = null;
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2);
                }
                else if (section != null && current == section && text.StartsWith(key + "="))
                {
                    return text.Substring(key.Length + 1);
                }
            }
            return "";
        }
    }
}
