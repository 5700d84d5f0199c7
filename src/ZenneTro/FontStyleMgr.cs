using System.Collections.Generic;
using System.Drawing;

namespace ZenneTro
{
    /// <summary>
    /// A font library of the device: an .HZK file of the name, shown on the PC in the font family
    /// of the same name.
    /// </summary>
    class HzkFont
    {
        public string FontName { get; set; }

        public Font Font { get; set; }
    }

    /// <summary>
    /// The font libraries the program offers, and the folder of their .HZK files.
    /// </summary>
    static class FontStyleMgr
    {
        public const string ORIGIN_FLASH_HZK_FONT_PATH = @"config\HZK\";

        public static List<HzkFont> FontFamilyList { get; } = new List<HzkFont>();

        /// <summary>
        /// The folder of the .HZK files: the demo folder.
        /// </summary>
        public static string HZKPath { get; set; } = AppConfigInfo.DemoPath;

        /// <summary>
        /// The .HZK files that a download copies to the device.
        /// </summary>
        public static string FLashHzkFontPath { get; set; } = ORIGIN_FLASH_HZK_FONT_PATH;

        public static IEnumerable<HzkFont> LoadFonts()
        {
            FontFamilyList.Clear();
            foreach (string name in new[] { "宋体", "微软雅黑", "Microsoft Sans Serif" })
            {
                FontFamilyList.Add(new HzkFont { FontName = name, Font = new Font(name, 9f) });
            }
            return FontFamilyList;
        }

        /// <summary>
        /// The font library of the name, else the first one.
        /// </summary>
        public static HzkFont FindFont(object name)
        {
            return FontFamilyList.Find(f => f.FontName == name as string) ?? FontFamilyList[0];
        }
    }
}
