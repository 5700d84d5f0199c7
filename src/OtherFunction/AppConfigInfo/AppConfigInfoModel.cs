using System.IO;
using Newtonsoft.Json;
using ZenneTro;

namespace HMI.OtherFunction.AppConfigInfo
{
    /// <summary>
    /// Only the public FontFamily field is visible to callers; the private field of the same name
    /// stays separate.
    /// </summary>
    class AppConfigInfoModel
    {
        private object fontFamily;

        public object FontFamily;

        public Language Language;

        public string DemoPath;

        public bool IsEnableBlocky;

        public bool IsEnableCoord;

        public bool IsEnableControlID;

        public bool IsMouserCenter;

        /// <summary>
        /// Where the demo catalogue is downloaded from; empty until set in the settings file.
        /// </summary>
        public string ApiURL = "";

        public string DemoURL = "";

        /// <summary>
        /// The theme is the user setting ThemeIndex that the main window starts with.
        /// </summary>
        [JsonIgnore]
        public SoftwareTheme SoftwareTheme
        {
            get { return (SoftwareTheme)Properties.Settings.Default.ThemeIndex; }
            set { Properties.Settings.Default.ThemeIndex = (int)value; }
        }

        public void SaveConfig()
        {
            File.WriteAllText(ZenneTro.AppConfigInfo.ConfigPath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}
