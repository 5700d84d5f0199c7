using HMI.From.ResourcesAttrForm;

namespace ZenneTro
{
    /// <summary>
    /// The program's settings that the picture dialog changes.
    /// </summary>
    public static class SettingModel
    {
        public static readonly SettingCfg settingCfg = new SettingCfg();

        public class SettingCfg
        {
            /// <summary>
            /// How pictures are compressed when they are stored.
            /// </summary>
            public PicSetting MouseImgSetting { get; } = new PicSetting();
        }
    }
}
