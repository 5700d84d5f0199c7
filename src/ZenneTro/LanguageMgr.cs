using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenneTro
{
    /// <summary>
    /// The language of the program's texts: the table of its .lang file, read at start for the
    /// saved language and again when the settings change it.
    /// </summary>
    static class LanguageMgr
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static HMI.OtherFunction.AppConfigInfo.Language CurrentLanguage { get; set; } = AppConfigInfo.Instance.Language;

        static LanguageMgr()
        {
            string file = AppConfigInfo.LanguagePath + CurrentLanguage + ".lang";
            if (File.Exists(file))
            {
                AddResources(file);
            }
        }

        /// <summary>
        /// The text of the current language for a text as the code holds it, else that text itself.
        /// </summary>
        public static string ConvertText(string text)
        {
            string converted;
            return texts.TryGetValue(text ?? string.Empty, out converted) ? converted : text;
        }

        /// <summary>
        /// Reads a language file, one key=value a line, in place of the texts read before.
        /// </summary>
        public static void AddResources(string file)
        {
            string[] lines = File.ReadAllLines(file);
            texts.Clear();
            foreach (string line in lines)
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    texts[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
        }

        /// <summary>
        /// Gives the form and each caption on it its text in the current language; what the user
        /// typed or picked (text boxes, lists) stays.
        /// </summary>
        public static void SetLanguageToForm(Control form)
        {
            if (!(form is TextBoxBase || form is ListControl))
            {
                form.Text = ConvertText(form.Text);
            }
            foreach (Control control in form.Controls)
            {
                SetLanguageToForm(control);
            }
        }

        /// <summary>
        /// The languages offered: the names of the .lang files in the folder, in order.
        /// </summary>
        public static string[] GetLanguageList(string dir)
        {
            return Directory.GetFiles(dir, "*.lang").Select(Path.GetFileNameWithoutExtension).OrderBy(s => s, System.StringComparer.Ordinal).ToArray();
        }
    }

    static class MyUtils
    {
        public static void SetLanguage(HMI.OtherFunction.AppConfigInfo.Language language)
        {
            LanguageMgr.CurrentLanguage = language;
        }

        /// <summary>
        /// The text of a key in the current language; the language files need no sections.
        /// </summary>
        public static string GetLanguage(string key, string section)
        {
            return LanguageMgr.ConvertText(key);
        }

        /// <summary>
        /// Reads a page file (.control): one page as the project file holds it, keyed by its path.
        /// </summary>
        public static ZenneTroPage.ATKPageUIList OpenControlFile(string path)
        {
            path = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
            ZenneTroPage.ATKPageUIList page = Newtonsoft.Json.JsonConvert.DeserializeObject<ZenneTroPage.ATKPageUIList>(File.ReadAllText(path));
            page.Path = path;
            page.Name = page.Name ?? Path.GetFileNameWithoutExtension(path);
            return page;
        }
    }
}
