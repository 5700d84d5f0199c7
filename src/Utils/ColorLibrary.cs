/*
 * Holds the application's colour palette as public static Color fields, assigned once by the
 * static constructor before any field is first read. The fields are mutable, so any code can
 * recolour a setting for all later readers. Creating an instance adds nothing, because all state
 * is static.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    class ColorLibrary
    {
        /// <summary>
        /// 鼠标经过背景颜色
        /// </summary>
        public static Color MouseEnterBgColor;
        /// <summary>
        /// 鼠标离开背景颜色
        /// </summary>
        public static Color MouseLeaveBgColor;
        /// <summary>
        /// 点击背景颜色
        /// </summary>
        public static Color SelectColor;
        /// <summary>
        /// 灰色背景235
        /// </summary>
        public static Color Gray235;
        /// <summary>
        /// 灰色背景230
        /// </summary>
        public static Color Gray230;
        /// <summary>
        /// 红色背景
        /// </summary>
        public static Color Red;
        /// <summary>
        /// 菜单栏背景色
        /// </summary>
        public static Color Menu_NormalBgColor;
        /// <summary>
        /// 菜单栏移动背景色
        /// </summary>
        public static Color Menu_MouseEnterBgColor;
        /// <summary>
        /// 菜单栏点击背景色
        /// </summary>
        public static Color Menu_SelectBgColor;
        //	菜单栏字体颜色
        public static Color Menu_NormalTxtColor;
        /// <summary>
        /// 菜单栏字体选中颜色
        /// </summary>
        public static Color Menu_SelectTxtColor;
        /// <summary>
        /// 菜单栏背景色
        /// </summary>
        public static Color Menu_FormBgColor;


        /// <summary>
        /// 新建工程选中时右侧菜单栏 整行变色
        /// </summary>
        public static Color NewProject_SelectColor;
        /// <summary>
        /// 字体选中颜色
        /// </summary>
        public static Color NewProject_TxtColor;
        /// <summary>
        /// Has an empty body; every colour lives in static fields, so an instance has no state of
        /// its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColorLibrary()
        {
        }

        /// <summary>
        /// The runtime runs this once, before the first access to any static member. Every field
        /// here is assigned an opaque colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ColorLibrary()
        {
            //初始化颜色
            Menu_NormalBgColor = Color.FromArgb(43, 87, 154);
            Menu_MouseEnterBgColor = Color.FromArgb(18, 64, 120);
            Menu_SelectBgColor = Color.FromArgb(00, 32, 80);
            Menu_NormalTxtColor = Color.FromArgb(255, 255, 255);
            // Selected menu text uses the same blue as the normal menu background, shown against
            // the white Menu_FormBgColor.
            Menu_SelectTxtColor = Color.FromArgb(43, 87, 154);
            Menu_FormBgColor = Color.FromArgb(255, 255, 255);

            // MouseEnterBgColor and Gray230 have the same RGB value but are separate fields, so
            // changing one does not change the other.
            MouseEnterBgColor = Color.FromArgb(230, 230, 230);
            MouseLeaveBgColor = Color.FromArgb(255, 255, 255);
            SelectColor = Color.FromArgb(150, 150, 150);
            Gray235 = Color.FromArgb(235, 235, 235);
            Gray230 = Color.FromArgb(230, 230, 230);
            // Color.Red is a known colour, and System.Drawing's == compares that state too. It is
            // not equal to Color.FromArgb(255, 0, 0) even though the ARGB values match, so compare
            // with ToArgb() when the values must match.
            Red = Color.Red;

            NewProject_SelectColor = Color.FromArgb(219, 237, 255);
            NewProject_TxtColor = Color.FromArgb(93, 159, 225);
        }
    }
}
