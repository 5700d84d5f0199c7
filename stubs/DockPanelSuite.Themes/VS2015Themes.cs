// Stand-in for DockPanelSuite.ThemeVS2015, which is not served here: the three VS2015 themes the program
// offers. They differ only in the plain colours they hand to PlainThemeBase (background, text on it, panel,
// text on it, accent, text on the accent, border).
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class VS2015LightTheme : PlainThemeBase
    {
        public VS2015LightTheme()
            : base(Color.FromArgb(238, 238, 242), Color.FromArgb(30, 30, 30), Color.White, Color.FromArgb(30, 30, 30),
                Color.FromArgb(0, 122, 204), Color.White, Color.FromArgb(204, 206, 219))
        {
        }
    }

    public class VS2015BlueTheme : PlainThemeBase
    {
        public VS2015BlueTheme()
            : base(Color.FromArgb(41, 57, 85), Color.White, Color.FromArgb(214, 219, 233), Color.FromArgb(30, 30, 30),
                Color.FromArgb(255, 242, 157), Color.FromArgb(30, 30, 30), Color.FromArgb(142, 155, 188))
        {
        }
    }

    public class VS2015DarkTheme : PlainThemeBase
    {
        public VS2015DarkTheme()
            : base(Color.FromArgb(45, 45, 48), Color.FromArgb(241, 241, 241), Color.FromArgb(37, 37, 38), Color.FromArgb(241, 241, 241),
                Color.FromArgb(0, 122, 204), Color.White, Color.FromArgb(63, 63, 70))
        {
        }
    }
}
