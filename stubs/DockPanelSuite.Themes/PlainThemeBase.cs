// Stand-in for DockPanelSuite.ThemeVS2015, which is not served here. PlainThemeBase is the part the three
// VS2015 themes share: it fills the DockPanelSuite colour palette from seven plain colours, caches brushes
// and pens, and plugs the plain panes, captions, tab strips, splitters and indicators of this folder into
// the theme's Extender. It draws flat rectangles and text only, no images.
using System.Collections.Generic;
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
    public abstract class PlainThemeBase : ThemeBase
    {
        protected PlainThemeBase(Color back, Color backText, Color panel, Color panelText, Color accent, Color accentText, Color border)
        {
            ColorPalette = new DockPanelColorPalette(new PaletteFactory(back, backText, panel, panelText, accent, accentText, border));
            Skin = new DockPanelSkin();
            PaintingService = new PlainPaintingService();
            PlainFactory factory = new PlainFactory(this);
            Extender.DockPaneFactory = factory;
            Extender.FloatWindowFactory = factory;
            Extender.DockWindowFactory = factory;
            Extender.DockPaneCaptionFactory = factory;
            Extender.DockPaneStripFactory = factory;
            Extender.AutoHideStripFactory = factory;
            Extender.AutoHideWindowFactory = factory;
            Extender.DockPaneSplitterControlFactory = factory;
            Extender.WindowSplitterControlFactory = factory;
            Extender.DockOutlineFactory = factory;
            Extender.DockIndicatorFactory = factory;
            Extender.PaneIndicatorFactory = factory;
            Extender.PanelIndicatorFactory = factory;
        }

        private sealed class PaletteFactory : IPaletteFactory
        {
            private readonly Color back, backText, panel, panelText, accent, accentText, border;

            public PaletteFactory(Color back, Color backText, Color panel, Color panelText, Color accent, Color accentText, Color border)
            {
                this.back = back;
                this.backText = backText;
                this.panel = panel;
                this.panelText = panelText;
                this.accent = accent;
                this.accentText = accentText;
                this.border = border;
            }

            public void Initialize(DockPanelColorPalette palette)
            {
                palette.MainWindowActive.Background = back;
                palette.ToolWindowBorder = border;
                palette.ToolWindowSeparator = border;
                SetCaption(palette.ToolWindowCaptionActive, accent, accentText);
                SetCaption(palette.ToolWindowCaptionInactive, panel, panelText);
                SetTab(palette.TabSelectedActive, accent, accentText);
                SetTab(palette.TabSelectedInactive, panel, panelText);
                SetTab(palette.TabUnselectedHovered, panel, panelText);
                palette.TabUnselected.Background = back;
                palette.TabUnselected.Text = backText;
                palette.ToolWindowTabSelectedActive.Background = panel;
                palette.ToolWindowTabSelectedActive.Text = panelText;
                palette.ToolWindowTabSelectedInactive.Background = panel;
                palette.ToolWindowTabSelectedInactive.Text = panelText;
                palette.ToolWindowTabUnselectedHovered.Background = panel;
                palette.ToolWindowTabUnselectedHovered.Text = panelText;
                palette.ToolWindowTabUnselected.Background = back;
                palette.ToolWindowTabUnselected.Text = backText;
                palette.AutoHideStripDefault.Background = back;
                palette.AutoHideStripDefault.Border = border;
                palette.AutoHideStripDefault.Text = backText;
                palette.AutoHideStripHovered.Background = panel;
                palette.AutoHideStripHovered.Border = accent;
                palette.AutoHideStripHovered.Text = panelText;
                palette.DockTarget.Background = back;
                palette.DockTarget.Border = border;
                palette.DockTarget.ButtonBackground = panel;
                palette.DockTarget.ButtonBorder = border;
                palette.DockTarget.GlyphArrow = accent;
                palette.DockTarget.GlyphBackground = panel;
                palette.DockTarget.GlyphBorder = accent;
            }

            private static void SetCaption(ToolWindowCaptionPalette caption, Color background, Color text)
            {
                caption.Background = background;
                caption.Grip = background;
                caption.Text = text;
                caption.Button = text;
            }

            private static void SetTab(TabPalette tab, Color background, Color text)
            {
                tab.Background = background;
                tab.Text = text;
                tab.Button = text;
            }
        }

        private sealed class PlainPaintingService : IPaintingService
        {
            private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
            private readonly Dictionary<KeyValuePair<Color, int>, Pen> pens = new Dictionary<KeyValuePair<Color, int>, Pen>();

            public SolidBrush GetBrush(Color color)
            {
                SolidBrush brush;
                if (!brushes.TryGetValue(color, out brush))
                {
                    brush = new SolidBrush(color);
                    brushes.Add(color, brush);
                }
                return brush;
            }

            public Pen GetPen(Color color, int thickness)
            {
                KeyValuePair<Color, int> key = new KeyValuePair<Color, int>(color, thickness);
                Pen pen;
                if (!pens.TryGetValue(key, out pen))
                {
                    pen = new Pen(color, thickness);
                    pens.Add(key, pen);
                }
                return pen;
            }

            public void CleanUp()
            {
                foreach (SolidBrush brush in brushes.Values)
                {
                    brush.Dispose();
                }
                foreach (Pen pen in pens.Values)
                {
                    pen.Dispose();
                }
                brushes.Clear();
                pens.Clear();
            }
        }
    }
}
