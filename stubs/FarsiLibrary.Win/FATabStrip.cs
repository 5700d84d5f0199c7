// Stand-in for the FarsiLibrary.Win tab strip, which no registry serves (and whose published build has
// other member names than this code uses): a TabControl whose pages are the strip's items.
using System;
using System.Windows.Forms;

namespace FarsiLibrary.Win
{
    /// <summary>
    /// Builds the tab strip on a WinForms TabControl whose pages are the items. A right click
    /// selects the tab under the mouse when RightMouseSelectsTab is set, and each selection change
    /// raises TabStripItemSelectionChanged with empty arguments.
    /// </summary>
    public enum TabStyles
    {
        WinRar,
        VSNetTab,
    }

    public class TabStripItemChangedEventArgs : EventArgs
    {
    }

    public delegate void TabStripItemSelectionChangedHandler(TabStripItemChangedEventArgs e);

    public class TabStripButton : TabPage
    {
    }

    public class TabStripItem : TabStripButton
    {
        public int Index
        {
            get { return Parent is TabControl ? ((TabControl)Parent).TabPages.IndexOf(this) : -1; }
        }
    }

    public class FATabStrip : TabControl
    {
        public event TabStripItemSelectionChangedHandler TabStripItemSelectionChanged;

        public bool AlwaysShowClosebutton { get; set; }

        public bool ClosebuttonVisible { get; set; }

        public bool HelpTextVisible { get; set; }

        public bool RightMouseSelectsTab { get; set; }

        public TabStyles CapStyle { get; set; }

        public TabStyles Style { get; set; }

        public TabPageCollection Tabs
        {
            get { return TabPages; }
        }

        public TabStripItem SelectedItem
        {
            get { return SelectedTab as TabStripItem; }
            set { SelectedTab = value; }
        }

        public void AddTab(TabStripItem item)
        {
            TabPages.Add(item);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (RightMouseSelectsTab && e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < TabCount; i++)
                {
                    if (GetTabRect(i).Contains(e.Location))
                    {
                        SelectedIndex = i;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            TabStripItemSelectionChanged?.Invoke(new TabStripItemChangedEventArgs());
        }
    }
}
