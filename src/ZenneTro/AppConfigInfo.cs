using System.IO;
using System.Windows.Forms;
using HMI.OtherFunction.AppConfigInfo;
using Newtonsoft.Json;

namespace ZenneTro
{
    /// <summary>
    /// The program's settings, kept in the program's config folder beside System.conf and the
    /// lang folder.
    /// </summary>
    static class AppConfigInfo
    {
        private static AppConfigInfoModel instance;

        public static string ConfigPath
        {
            get { return Path.Combine(Application.StartupPath, "config", "AppConfig.json"); }
        }

        /// <summary>
        /// The folder of the .lang files, ending in a separator.
        /// </summary>
        public static string LanguagePath
        {
            get { return Path.Combine(Application.StartupPath, "config", "lang") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The settings as last saved, read on first use.
        /// </summary>
        public static AppConfigInfoModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = File.Exists(ConfigPath) ? JsonConvert.DeserializeObject<AppConfigInfoModel>(File.ReadAllText(ConfigPath)) : new AppConfigInfoModel();
                }
                return instance;
            }
        }

        public static string DemoPath
        {
            get { return Instance.DemoPath; }
            set { Instance.DemoPath = value; }
        }
    }
}
