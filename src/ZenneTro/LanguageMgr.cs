using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenneTro
{
    /// <summary>
    /// The language of the program's texts; a text is looked up as Language.Translate does.
    /// </summary>
    static class LanguageMgr
    {
        public static HMI.OtherFunction.AppConfigInfo.Language CurrentLanguage { get; set; } = AppConfigInfo.Instance.Language;

        public static string ConvertText(string text)
        {
            return Language.Translate(text);
        }

        public static void AddResources(string file)
        {
            if (!File.Exists(file))
            {
                throw new FileNotFoundException(file);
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
        /// The text of a key in a section of the language file: the key itself, as there is no
        /// text table.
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
