using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;

namespace HMI.Theme
{
    class ThemeManage
    {
        //
        // 摘要:
        //     VS2015 light theme object
        public static ThemeBase vS2015LightTheme;
        //
        // 摘要:
        //     VS2015 blue theme object
        public static ThemeBase vS2015BlueTheme;
        //
        // 摘要:
        //     VS2015 dark theme object
        public static ThemeBase vS2015DarkTheme;
        //
        // 摘要:
        //     VS2015 none theme object
        public static ThemeBase vS2015NoneTheme;
        //
        // 摘要:
        //     themebase collection
        public static ThemeBase[] ThemeBases;
        static ThemeManage()
        {
            vS2015LightTheme = new VS2015LightTheme();
            vS2015BlueTheme = new VS2015BlueTheme();
            vS2015DarkTheme = new VS2015DarkTheme();
            // This is a separate VS2015LightTheme instance, so a reference comparison can tell it
            // apart from vS2015LightTheme.
            vS2015NoneTheme = new VS2015LightTheme();
            // The order is light, blue, dark, so positions 0 to 2 map to those themes. The none
            // theme is left out.
            ThemeBases = new ThemeBase[]
            {
              vS2015LightTheme,
              vS2015BlueTheme,
              vS2015DarkTheme,
            };
        }
        private static void InitDefTheme() { }

        private static void InitvS2015LightTheme()
        {

        }

        /// <summary>
        /// The theme that the user setting ThemeIndex selects; an index outside ThemeBases gives the
        /// first theme.
        /// </summary>
        public static ThemeBase GetTheme() {
            int index = Properties.Settings.Default.ThemeIndex;
            return ThemeBases[index >= 0 && index < ThemeBases.Length ? index : 0];
        }
        /// <summary>
        /// Gives the dock panel the theme. A theme is applied only to a dock panel without
        /// panes, so its contents leave it and come back in the layout saved before.
        /// </summary>
        public static void UpdateTheme(DockPanel dockPanel, ThemeBase theme)
        {
            if (dockPanel.Theme == theme)
            {
                return;
            }
            // The layout names each content by its type, which several share: they come back in
            // the order they were saved.
            Queue<IDockContent> contents = new Queue<IDockContent>(dockPanel.Contents);
            using (MemoryStream layout = new MemoryStream())
            {
                dockPanel.SaveAsXml(layout, Encoding.UTF8, true);
                contents.ToList().ForEach(c => c.DockHandler.DockPanel = null);
                dockPanel.FloatWindows.ToList().ForEach(w => w.Dispose());
                dockPanel.Theme = theme;
                layout.Position = 0;
                dockPanel.LoadFromXml(layout, s => contents.Dequeue(), false);
            }
        }

        /// <summary>
        /// ThemeBases holds three entries, so only 0 to 2 are positions in it. The index is stored
        /// as the user setting and the main window takes the theme.
        /// </summary>
        public static void UpdateTheme(int index)
        {
            Properties.Settings.Default.ThemeIndex = index;
            Properties.Settings.Default.Save();
            if (FormManager.GetInstance().MdiParent != null)
            {
                UpdateTheme(FormManager.GetInstance().MdiParent.dockPanel, GetTheme());
            }
        }
    }
}
