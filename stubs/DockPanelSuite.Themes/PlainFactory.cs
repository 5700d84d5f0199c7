// Stand-in for DockPanelSuite.ThemeVS2015, which is not served here: the one factory that answers every
// Extender factory of the plain themes, and the small pieces it builds that draw nothing but a flat colour:
// pane, dock and float windows, the auto-hide window (which lays out its pane and splitter), and the
// splitters between panes and on the inner edge of dock windows.
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    internal sealed class PlainFactory :
        DockPanelExtender.IDockPaneFactory, DockPanelExtender.IFloatWindowFactory, DockPanelExtender.IDockWindowFactory,
        DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IAutoHideStripFactory,
        DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
        DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockIndicatorFactory,
        DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
    {
        private readonly ThemeBase theme;

        public PlainFactory(ThemeBase theme)
        {
            this.theme = theme;
        }

        public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show)
        {
            return new PlainDockPane(content, visibleState, show);
        }

        public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show)
        {
            return new PlainDockPane(content, floatWindow, show);
        }

        public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show)
        {
            return new PlainDockPane(content, previousPane, alignment, proportion, show);
        }

        public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show)
        {
            return new PlainDockPane(content, floatWindowBounds, show);
        }

        public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane)
        {
            return new PlainFloatWindow(dockPanel, pane);
        }

        public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds)
        {
            return new PlainFloatWindow(dockPanel, pane, bounds);
        }

        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState)
        {
            return new PlainDockWindow(dockPanel, dockState);
        }

        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
        {
            return new PlainDockPaneCaption(pane);
        }

        public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
        {
            return new PlainDockPaneStrip(pane);
        }

        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
        {
            return new PlainAutoHideStrip(panel);
        }

        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel)
        {
            return new PlainAutoHideWindow(panel);
        }

        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane)
        {
            return new PlainPaneSplitter(pane);
        }

        public SplitterBase CreateSplitterControl(ISplitterHost host)
        {
            return new PlainWindowSplitter(host);
        }

        public DockOutlineBase CreateDockOutline()
        {
            return new PlainDockOutline(theme);
        }

        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler)
        {
            return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
        }

        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme)
        {
            return new PlainPaneIndicator(theme);
        }

        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme)
        {
            return new PlainPanelIndicator(style, theme);
        }
    }

    internal sealed class PlainDockPane : DockPane
    {
        public PlainDockPane(IDockContent content, DockState visibleState, bool show)
            : base(content, visibleState, show)
        {
        }

        public PlainDockPane(IDockContent content, FloatWindow floatWindow, bool show)
            : base(content, floatWindow, show)
        {
        }

        public PlainDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show)
            : base(content, previousPane, alignment, proportion, show)
        {
        }

        public PlainDockPane(IDockContent content, Rectangle floatWindowBounds, bool show)
            : base(content, floatWindowBounds, show)
        {
        }
    }

    internal sealed class PlainFloatWindow : FloatWindow
    {
        public PlainFloatWindow(DockPanel dockPanel, DockPane pane)
            : base(dockPanel, pane)
        {
        }

        public PlainFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds)
            : base(dockPanel, pane, bounds)
        {
        }
    }

    internal sealed class PlainDockWindow : DockWindow
    {
        public PlainDockWindow(DockPanel dockPanel, DockState dockState)
            : base(dockPanel, dockState)
        {
            // Shows as the thin frame around the panes.
            BackColor = dockPanel.Theme.ColorPalette.ToolWindowBorder;
        }
    }

    // The window an auto-hidden pane slides out in. AutoHideWindowControl leaves laying out its pane and
    // splitter to the theme: the splitter goes on the edge facing the middle of the dock panel, and the pane
    // takes the rest (DisplayingRectangle); the slide animation then only moves the pane.
    internal sealed class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
    {
        public PlainAutoHideWindow(DockPanel dockPanel)
            : base(dockPanel)
        {
            BackColor = dockPanel.Theme.ColorPalette.ToolWindowBorder;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            DockStyle edge = DockState == DockState.DockLeftAutoHide ? DockStyle.Right
                : DockState == DockState.DockRightAutoHide ? DockStyle.Left
                : DockState == DockState.DockTopAutoHide ? DockStyle.Bottom
                : DockStyle.Top;
            if (m_splitter.Dock != edge)
            {
                m_splitter.Dock = edge;
            }
            if (ActivePane != null)
            {
                ActivePane.Size = DisplayingRectangle.Size;
                if (DockState == DockState.DockRightAutoHide || DockState == DockState.DockBottomAutoHide)
                {
                    ActivePane.Location = DisplayingRectangle.Location;
                }
            }
            base.OnLayout(levent);
        }
    }

    // The splitter between two panes nested in one dock window; DockPane.SplitterControlBase drags it.
    internal sealed class PlainPaneSplitter : DockPane.SplitterControlBase
    {
        public PlainPaneSplitter(DockPane pane)
            : base(pane)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ThemeBase theme = DockPane.DockPanel.Theme;
            e.Graphics.FillRectangle(theme.PaintingService.GetBrush(theme.ColorPalette.MainWindowActive.Background), ClientRectangle);
        }
    }

    // The splitter on the inner edge of a dock window or an auto-hide window; a drag resizes that window.
    internal sealed class PlainWindowSplitter : SplitterBase
    {
        private readonly ISplitterHost host;

        public PlainWindowSplitter(ISplitterHost host)
        {
            this.host = host;
        }

        protected override int SplitterSize
        {
            get
            {
                Measures measures = host.DockPanel.Theme.Measures;
                return host.IsDockWindow ? measures.SplitterSize : measures.AutoHideSplitterSize;
            }
        }

        protected override void StartDrag()
        {
            ISplitterDragSource source = host as ISplitterDragSource;
            if (source != null && Parent != null)
            {
                host.DockPanel.BeginDrag(source, Parent.RectangleToScreen(Bounds));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ThemeBase theme = host.DockPanel.Theme;
            e.Graphics.FillRectangle(theme.PaintingService.GetBrush(theme.ColorPalette.MainWindowActive.Background), ClientRectangle);
        }
    }
}
