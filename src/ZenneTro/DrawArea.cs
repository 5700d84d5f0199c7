using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HMI.Protocol;
using ZenneTro.ProjectInfo;
using ZenneTro.ZenneTroPage;

namespace ZenneTro
{
    /// <summary>
    /// The canvas of one page: draws the page and its widgets, selects them by click (with Ctrl
    /// the click adds to the selection), and places new widgets through its tool menu.
    /// </summary>
    public class DrawArea : ScrollableControl
    {
        private readonly ATKPageUIList page;
        private readonly ProjectManage project;
        private string shown;

        /// <summary>
        /// One entry per widget type, by the type's number.
        /// </summary>
        public ToolMenu ControlMenu = new ToolMenu();

        /// <summary>
        /// The tool last picked from the menu.
        /// </summary>
        public int maxIndex;

        public atk_tool CurTool;

        public event Action<object, EventArgs> LostFocusEvent;

        public DrawArea(string pagePath, ZenneTroCore zenneTro, ProjectManage project)
        {
            this.project = project;
            this.page = project.PageList.Pages.First(p => p.Path == pagePath);
            foreach (ControlType type in Enum.GetValues(typeof(ControlType)))
            {
                ControlMenu[(int)type] = new ToolMenuItem(this, type);
            }
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            BackColor = Color.DimGray;
            AutoScroll = true;
            AutoScrollMinSize = page.size;
        }

        /// <summary>
        /// A tool other than select shows the cross cursor.
        /// </summary>
        public bool CursorHideFlag
        {
            set { Cursor = value ? Cursors.Cross : Cursors.Default; }
        }

        /// <summary>
        /// This page becomes the project's current page.
        /// </summary>
        public void ActivePageUIShowForm()
        {
            project.CurPage = page;
        }

        /// <summary>
        /// Shows what is pending on the screen, and has the page list show the page again when its
        /// widgets changed since the last frame; the page's file then closes in the project's
        /// editor, which the emulator follows.
        /// </summary>
        public void Update(int fps)
        {
            Update();
            string now = string.Join(";", page.Controls.Select(c => c.Type + c.Name + c.Bounds + c.ZIndex));
            if (shown != null && now != shown && project.CurPage == page && project.PageUI != null)
            {
                project.PageUI.RefreshPageName();
                project.editTextBox.CloseFile(page.Path);
            }
            shown = now;
        }

        /// <summary>
        /// Adds a widget of the type at the top left of the page; with select it becomes the only
        /// selected widget.
        /// </summary>
        public ControlBasic AddControl(ControlType type, bool select)
        {
            int number = 1;
            while (page.Controls.Any(c => c.Name == type.ToString() + number))
            {
                number++;
            }
            bool keyboard = type.ToString().StartsWith("Kb_");
            ControlBasic control = new ControlBasic
            {
                Type = type,
                Name = type.ToString() + number,
                Width = keyboard ? 320 : 100,
                Height = keyboard ? 160 : 40,
                ZIndex = page.Controls.Count,
            };
            page.Controls.Add(control);
            if (select)
            {
                page.Controls.ForEach(c => c.Selected = false);
                control.Selected = true;
            }
            Invalidate();
            return control;
        }

        /// <summary>
        /// The page's texts are drawn in the font.
        /// </summary>
        public void SetFont(Font font)
        {
            Font = font;
            Invalidate();
        }

        /// <summary>
        /// Drops the tool picked and not yet placed.
        /// </summary>
        public void Undo()
        {
            CurTool = atk_tool.TOOL_SELECT;
            CursorHideFlag = false;
        }

        /// <summary>
        /// The program's texts and formats follow the culture of the language ("zh-CN", "en-US").
        /// </summary>
        public void ReCodeInit(string culture)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
            Invalidate();
        }

        /// <summary>
        /// Places a widget where the mouse is; the tool is then used up.
        /// </summary>
        private void Place(ControlType type)
        {
            Point p = PointToClient(MousePosition);
            ControlBasic control = AddControl(type, true);
            control.Left = Math.Max(0, Math.Min(p.X - AutoScrollPosition.X, page.size.Width - control.Width));
            control.Top = Math.Max(0, Math.Min(p.Y - AutoScrollPosition.Y, page.size.Height - control.Height));
            CurTool = atk_tool.TOOL_SELECT;
        }

        private ControlBasic HitTest(Point location)
        {
            Point p = new Point(location.X - AutoScrollPosition.X, location.Y - AutoScrollPosition.Y);
            return page.Controls.Where(c => c.Bounds.Contains(p)).OrderByDescending(c => c.ZIndex).FirstOrDefault();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            page.Draw(e.Graphics, 1f, Font);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            ControlBasic hit = HitTest(e.Location);
            if ((ModifierKeys & Keys.Control) == 0)
            {
                page.Controls.ForEach(c => c.Selected = false);
            }
            if (hit != null)
            {
                hit.Selected = (ModifierKeys & Keys.Control) == 0 || !hit.Selected;
            }
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            ControlBasic hit = HitTest(e.Location);
            foreach (ControlBasic c in page.Controls)
            {
                if (c != hit)
                {
                    c.OnMouseLeave(this, e);
                }
            }
            if (hit != null)
            {
                hit.MouseOver = true;
            }
            base.OnMouseMove(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Told once the docking work that took the focus away (a tab opening) is done.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => LostFocusEvent?.Invoke(this, e)));
            }
        }

        public class ToolMenu : Dictionary<int, ToolMenuItem>
        {
            public bool Contains(int index)
            {
                return ContainsKey(index);
            }
        }

        /// <summary>
        /// A tool of the menu: pressing and releasing the mouse on it places its widget on the
        /// page where the mouse is.
        /// </summary>
        public class ToolMenuItem
        {
            private readonly DrawArea area;
            private readonly ControlType type;
            private bool pressed;

            public ToolMenuItem(DrawArea area, ControlType type)
            {
                this.area = area;
                this.type = type;
            }

            public void OnMouseEnter(object sender, EventArgs e)
            {
                pressed = false;
            }

            public void OnMouseDown(object sender, MouseEventArgs e)
            {
                pressed = e.Button == MouseButtons.Left;
            }

            public void OnMouseMove(object sender, MouseEventArgs e)
            {
            }

            public void OnMouseUp(object sender, MouseEventArgs e)
            {
                if (pressed && e.Button == MouseButtons.Left)
                {
                    area.Place(type);
                }
                pressed = false;
            }

            public void OnMouseLeave(object sender, EventArgs e)
            {
                pressed = false;
            }
        }
    }
}
