using HMI.Theme;

namespace ZenneTro
{
    /// <summary>
    /// The themes of the program, in the order of ThemeManage.ThemeBases.
    /// </summary>
    public enum SoftwareTheme
    {
        VS2015Light,
        VS2015Blue,
        VS2015Dark,
    }

    static class PublicUtils
    {
        /// <summary>
        /// Stores the theme and gives it to the open windows' dock panels.
        /// </summary>
        public static void ChangeAppTheme(string name, SoftwareTheme theme)
        {
            ThemeManage.UpdateTheme((int)theme);
        }
    }

    /// <summary>
    /// An entry of the settings' lists: the text shown and the value it stands for.
    /// </summary>
    class ComboBoxItemData
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public HMI.OtherFunction.AppConfigInfo.Language Language { get; set; }

        public SoftwareTheme Theme { get; set; }

        public HzkFont Font { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
