/*
 * Drives the page list, the toolbox, the layout toolbar and the docked panes of a running main
 * window by calling their input handlers. It then checks the project's pages, widgets, Z levels
 * and open tabs. Each test works on its own copy of the demo project, which starts with three
 * pages, Page0 to Page2, and Page0 current. Tests that trigger a confirm first queue its answer
 * with AnswerMessageBox. Press moves the real cursor before the mouse-down, and Key goes through
 * ProcessCmdKey, so the list handles arrows, Enter and Delete as the keyboard would.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HMI.From;
using HMI.From.FormChild;
using HMI.From.FormMenu;
using HMI.MyControl;
using HMI.Protocol;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenneTro;
using ZenneTro.ProjectInfo;
using ZenneTro.ZenneTroPage;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    public class PageTests
    {
        private static PageManageForm PageList(MainFrom main)
        {
            // The main window's left-side form is the page list.
            return (PageManageForm)main.leftSideFrom;
        }

        private static void Press(Control control, Point p)
        {
            // Moves the screen cursor onto the same point as the event arguments, so anything that
            // reads Cursor.Position during the press agrees with them.
            Cursor.Position = control.PointToScreen(p);
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        private static void Key(Control control, Keys key)
        {
            // ProcessCmdKey gets an empty Message and the key; these tests depend only on the key.
            Call(control, "ProcessCmdKey", new Message(), key);
        }

        private static PageUIShowForm Tab(MainFrom main, ATKPageUIList page)
        {
            // Finds the document tab that shows the given page: a PageUIShowForm that holds a
            // DrawArea and whose page field is that page. Exactly one must match.
            return main.dockPanel.Documents.OfType<PageUIShowForm>().Single(f => f.Controls.OfType<DrawArea>().Any() && Field<ATKPageUIList>(f, "page") == page);
        }

        [Fact]
        public void PageListOpensClickedPageAndArrowsMoveSelection()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                PageManageForm list = PageList(main);
                // Refresh runs first, so the RectangleBounds read below describe where the rows
                // are drawn.
                list.Refresh();
                PageInfoList pages = main.Project.PageList;
                // Every row, not only the first, is hit where its thumbnail is drawn.
                for (int i = 0; i < pages.PageCount; i++)
                {
                    // GetIndex maps a y position to a row. Two pixels below each row's top must
                    // give that row's index.
                    Assert.Equal(i, Call(list, "GetIndex", pages[i].RectangleBounds.Top + 2));
                }
                // A press inside the third thumbnail makes that page current and opens its tab,
                // captioned with the name and 停止中 in brackets.
                Press(list, new Point(pages[2].RectangleBounds.Left + 5, pages[2].RectangleBounds.Top + 5));
                Assert.Same(pages[2], main.Project.CurPage);
                Assert.Equal("Page2[停止中]", Tab(main, pages[2]).Text);

                // From row 2, Up goes to 1. Two more Ups stop at 0 instead of wrapping, and Down
                // returns to 1.
                Key(list, Keys.Up);
                Assert.Equal(1, Field<int>(list, "selectIndex"));
                Key(list, Keys.Up);
                Key(list, Keys.Up);
                Assert.Equal(0, Field<int>(list, "selectIndex"));
                Key(list, Keys.Down);
                Assert.Equal(1, Field<int>(list, "selectIndex"));

                // Once the pages are taller than the list, its scroll bar shows.
                while (Field<int>(list, "maxHeight") <= list.Height)
                {
                    // The add-page handler is called with a null sender; each call grows maxHeight
                    // by one row.
                    Call(list, "pic_AddPage_Click", null, EventArgs.Empty);
                }
                Assert.True(Field<VScrollBar>(list, "ScrollBar_Page").Visible);

                // With more pages than the list shows, moving down to the last scrolls it into view.
                for (int i = 0; i < 12; i++)
                {
                    Call(list, "pic_AddPage_Click", null, EventArgs.Empty);
                }
                // Starting from the first page, PageCount - 1 presses of Down reach the last page.
                // That row's Bottom must then lie inside the client area.
                list.SelectPage(pages[0]);
                for (int i = 1; i < pages.PageCount; i++)
                {
                    Key(list, Keys.Down);
                }
                list.Refresh();
                Assert.True(Field<VScrollBar>(list, "ScrollBar_Page").Visible);
                Assert.InRange(pages[pages.PageCount - 1].RectangleBounds.Bottom, 0, list.ClientSize.Height);

                // Scrolled so, redrawing the current (last added) page repaints where it shows.
                Rectangle painted = Rectangle.Empty;
                // Records the clip rectangle of the next paint, so the test can see which area was
                // repainted.
                list.Paint += (s, e) => painted = e.ClipRectangle;
                Call(list, "RefreshCurrPage");
                // Update forces the paint that RefreshCurrPage asked for to happen now. Its clip
                // must contain the row at its scrolled position.
                list.Update();
                Assert.Same(pages[pages.PageCount - 1], main.Project.CurPage);
                Assert.True(painted.Contains(pages[pages.PageCount - 1].RectangleBounds), painted + " " + pages[pages.PageCount - 1].RectangleBounds);
            }
        }

        [Fact]
        public void PagesAreAddedRenamedMovedLoadedAndKeptInTheFile()
        {
            string path = DemoCopy();
            using (MainFrom main = ShowMain(path))
            {
                PageManageForm list = PageList(main);
                // Added to the three demo pages, the new page becomes Page3 at index 3 and is made
                // current.
                Call(list, "pic_AddPage_Click", null, EventArgs.Empty);
                PageInfoList pages = main.Project.PageList;
                Assert.Equal(4, pages.PageCount);
                Assert.Equal("Page3", pages[3].Name);
                Assert.Same(pages[3], main.Project.CurPage);

                Press(list, new Point(pages[3].RectangleBounds.Left + 5, pages[3].RectangleBounds.Top + 5));
                // The first press selects the row. A second mouse-down with a click count of 2
                // acts as a double-click and opens the name box, and Enter commits the typed name.
                Call(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, pages[3].RectangleBounds.Left + 5, pages[3].RectangleBounds.Top + 5, 0));
                Field<TextBox>(list, "txt_PageName").Text = "Alarm";
                Key(list, Keys.Enter);
                Assert.Equal("Alarm", pages[3].Name);

                // Moving up swaps Alarm with the page above it, which puts it at index 2.
                Field<Button>(list, "btn_PageMoveUp").PerformClick();
                Assert.Equal("Alarm", pages[2].Name);

                // Loads another demo copy's pages at index 0. The asserted order puts its Page0 to
                // Page2 after the existing Page0. Every page keeps an ID of its own even though
                // names repeat.
                main.Project.LoadPageFromExpansion(0, DemoCopy());
                Assert.Equal(new[] { "Page0", "Page0", "Page1", "Page2", "Page1", "Alarm", "Page2" }, pages.Pages.Select(p => p.Name));
                Assert.Equal(pages.PageCount, pages.Pages.Select(p => p.ID).Distinct().Count());

                // Saves through the command name. The file reopened below must keep the same
                // order, and index 2, the loaded Page1, has three widgets.
                main.ActionCommand("保存");
            }
            // ProjectManage.Open reads the file without a window, so this checks what was written,
            // not what stayed in memory.
            ProjectManage saved = ProjectManage.Open(path);
            Assert.Equal(new[] { "Page0", "Page0", "Page1", "Page2", "Page1", "Alarm", "Page2" }, saved.PageList.Pages.Select(p => p.Name));
            Assert.Equal(3, saved.PageList[2].Controls.Count);
        }

        [Fact]
        public void DeleteKeepsTheFirstTwoPagesAndAsksForOthers()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                PageManageForm list = PageList(main);
                PageInfoList pages = main.Project.PageList;
                ATKPageUIList last = pages[2];
                // Opens a tab for the third page, so deleting that page must also close its tab.
                main.OpenPage(2);

                list.SelectPage(pages[1]);
                AnswerMessageBox(DialogResult.OK);
                // The second page is one of the first two, so Delete leaves the count at three.
                Key(list, Keys.Delete);
                Assert.Equal(3, pages.PageCount);

                list.SelectPage(last);
                // With Cancel as the answer the last page stays. With OK it is removed, its tab
                // closes, and the selection falls back to index 1, now the last row.
                AnswerMessageBox(DialogResult.Cancel);
                Key(list, Keys.Delete);
                Assert.Equal(3, pages.PageCount);

                AnswerMessageBox(DialogResult.OK);
                Key(list, Keys.Delete);
                Assert.Equal(2, pages.PageCount);
                Assert.DoesNotContain(main.dockPanel.Documents.OfType<PageUIShowForm>(), f => Field<ATKPageUIList>(f, "page") == last);
                Assert.Equal(1, Field<int>(list, "selectIndex"));
            }
        }

        [Fact]
        public void ClosedPageListComesBackFromItsMenuItem()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // What the pane's close button does.
                PageList(main).Pane.ActiveContent = PageList(main);
                PageList(main).Pane.CloseActiveContent();
                // DoEvents lets the docking panel finish closing before the menu item, found by
                // the list's caption, reopens it.
                Application.DoEvents();
                main.menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == PageList(main).Text).PerformClick();
                Application.DoEvents();
                // The list returns as the same, undisposed form and is the active content of the
                // pane that holds it.
                Assert.False(PageList(main).IsDisposed);
                Assert.Same(PageList(main), main.dockPanel.Panes.Single(p => p.Contents.Contains(PageList(main))).ActiveContent);
            }
        }

        [Fact]
        public void CanvasLosingFocusDocksTheToolboxBesideThePageList()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // The toolbox is hidden first, so that the canvas losing focus is what brings it
                // back.
                main.rightSideFrom.Hide();
                DrawArea canvas = main.GetSelectForm();
                // Losing focus on the canvas shows the toolbox docked left, and the current page's
                // tab keeps its caption.
                Call(canvas, "OnLostFocus", EventArgs.Empty);
                Application.DoEvents();
                Assert.False(main.rightSideFrom.IsHidden);
                Assert.Equal(DockState.DockLeft, main.rightSideFrom.DockState);
                Assert.Equal("Page0[停止中]", Tab(main, main.Project.CurPage).Text);
            }
        }

        [Fact]
        public void ToolboxPlacesWidgetsOnThePage()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                FormMenu_Control toolBox = main.ToolBoxForm;
                DrawArea canvas = main.GetSelectForm();
                ATKPageUIList page = main.Project.CurPage;

                // Picking the text tool arms it. The next press on the canvas places a TEXT widget
                // with its top-left at the press point, and SelectedTool drops back to 0.
                Field<MyPicAndTxtControl>(toolBox, "btn_WID_TYPE_TEXT").PerformClick();
                Press(canvas, new Point(200, 150));
                ControlBasic placed = page.Controls.Last();
                Assert.Equal(ControlType.TEXT, placed.Type);
                Assert.Equal(new Point(200, 150), placed.Bounds.Location);
                Assert.Equal(0, toolBox.SelectedTool);

                // With no tool armed, a further press adds nothing: the page still has four
                // widgets, the three demo ones and the text.
                Press(canvas, new Point(700, 10));
                Assert.Equal(4, page.Controls.Count);

                // The numeric keyboard and screen tools add their widget at once, with no press on
                // the canvas.
                Field<MyPicAndTxtControl>(toolBox, "btn_WID_KB_NUM").PerformClick();
                Assert.Equal(ControlType.Kb_Num, page.Controls.Last().Type);
                Field<MyPicAndTxtControl>(toolBox, "btn_WID_TYPE_SCREEN").PerformClick();
                Assert.Equal(ControlType.SCREEN, page.Controls.Last().Type);

                // As a click does, the press takes the focus from the page first.
                Field<Button>(toolBox, "button1").Focus();
                Field<Button>(toolBox, "button1").PerformClick();
                // button1 hides the toolbox and sets MenuShow.
                Assert.True(main.rightSideFrom.IsHidden);
                Assert.True(main.MenuShow);
            }
        }

        /// <summary>
        /// Each row names a layout handler, the expected bounds of a and c, and the expected
        /// location of b. b is selected last and is the reference. Aligning left moves a and c to
        /// b's left of 100. Centring horizontally puts both centres on b's 115, giving a a left of
        /// 115 - 25 = 90 and c a left of 115 - 10 = 105.
        /// </summary>
        [Theory]
        [InlineData("btn_AlignLeft_Click", 100, 10, 50, 20, 100, 100, 20, 10, 100, 60)]
        [InlineData("btn_AlignHcen_Click", 90, 10, 50, 20, 105, 100, 20, 10, 100, 60)]
        [InlineData("btn_AlignRight_Click", 80, 10, 50, 20, 110, 100, 20, 10, 100, 60)]
        [InlineData("btn_AlignTop_Click", 10, 60, 50, 20, 40, 60, 20, 10, 100, 60)]
        [InlineData("btn_AlignVcen_Click", 10, 70, 50, 20, 40, 75, 20, 10, 100, 60)]
        [InlineData("btn_AlignBottom_Click", 10, 80, 50, 20, 40, 90, 20, 10, 100, 60)]
        [InlineData("btn_EqualWidth_Click", 10, 10, 30, 20, 40, 100, 30, 10, 100, 60)]
        [InlineData("btn_EqualHeight_Click", 10, 10, 50, 40, 40, 100, 20, 40, 100, 60)]
        [InlineData("btn_EqualSize_Click", 10, 10, 30, 40, 40, 100, 30, 40, 100, 60)]
        [InlineData("btn_EqualVSpac_Click", 10, 10, 50, 20, 70, 100, 20, 10, 100, 60)]
        [InlineData("btn_EqualHSpac_Click", 10, 10, 50, 20, 40, 100, 20, 10, 100, 45)]
        [InlineData("btn_AddVspac_Click", 30, 10, 50, 20, 80, 100, 20, 10, 100, 60)]
        [InlineData("btn_AddHSpac_Click", 10, 40, 50, 20, 40, 100, 20, 10, 100, 60)]
        [InlineData("btn_LessVSpac_Click", 10, 10, 50, 20, 60, 100, 20, 10, 80, 60)]
        [InlineData("btn_LessHSpac_Click", 10, 10, 50, 20, 40, 70, 20, 10, 100, 30)]
        [InlineData("picAndText_MenuControl19_Click", 10, 10, 50, 20, 40, 10, 20, 10, 100, 10)]
        [InlineData("picAndText_MenuControl21_Click", 80, 10, 50, 20, 110, 100, 20, 10, 100, 60)]
        [InlineData("picAndText_MenuControl22_Click", 10, 10, 50, 20, 10, 100, 20, 10, 10, 60)]
        [InlineData("picAndText_MenuControl24_Click", 10, 90, 50, 20, 40, 100, 20, 10, 100, 70)]
        public void LayoutToolsMoveTheSelectedWidgets(string handler, int aLeft, int aTop, int aWidth, int aHeight,
            int cLeft, int cTop, int cWidth, int cHeight, int bLeft, int bTop)
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                ATKPageUIList page = main.Project.CurPage;
                page.Controls.Clear();
                // Three widgets with known bounds replace the page's own and are selected in the
                // order a, c, b. Spacing tools sort them by position. EqualVSpac spreads a (10 to
                // 60), c (40 to 60) and b (100 to 130) over 10 to 130, which leaves 120 - 100 = 20
                // of gap, 10 each, so c moves to 70.
                ControlBasic a = new ControlBasic { Left = 10, Top = 10, Width = 50, Height = 20 };
                ControlBasic b = new ControlBasic { Left = 100, Top = 60, Width = 30, Height = 40 };
                ControlBasic c = new ControlBasic { Left = 40, Top = 100, Width = 20, Height = 10 };
                page.Controls.AddRange(new[] { a, b, c });
                a.Selected = true;
                c.Selected = true;
                b.Selected = true;

                // The handler runs on the FormMenu_Layout from Hosted with a null sender, and no
                // button is clicked.
                Call(Hosted<FormMenu_Layout>(main), handler, null, EventArgs.Empty);

                Assert.Equal(new Rectangle(aLeft, aTop, aWidth, aHeight), a.Bounds);
                Assert.Equal(new Rectangle(cLeft, cTop, cWidth, cHeight), c.Bounds);
                Assert.Equal(new Point(bLeft, bTop), b.Bounds.Location);
            }
        }

        [Fact]
        public void ZOrderButtonsRenumberAfterTheirConfirm()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                FormMenu_Layout layout = Hosted<FormMenu_Layout>(main);
                ATKPageUIList page = main.Project.CurPage;
                ControlBasic[] w = page.Controls.ToArray();
                w[0].ZIndex = 2;
                w[1].ZIndex = 0;
                w[2].ZIndex = 5;

                // Answering No to the confirm leaves the Z indexes untouched.
                AnswerMessageBox(DialogResult.No);
                Call(layout, "btn_LayoutTop_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 2, 0, 5 }, w.Select(c => c.ZIndex));

                // Yes renumbers the levels to 0, 1, 2 in their old order: 2, 0, 5 becomes 1, 0, 2.
                AnswerMessageBox(DialogResult.Yes);
                Call(layout, "btn_LayoutTop_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1, 0, 2 }, w.Select(c => c.ZIndex));

                w[1].ZIndex = 2;
                w[2].ZIndex = 2;
                AnswerMessageBox(DialogResult.Yes);
                Call(layout, "btn_LayoutBottom_Click", null, EventArgs.Empty);
                // Tied levels still end as distinct values 0 to 2. The values are sorted before
                // comparing, so which of the tied pair comes first is left open.
                Assert.Equal(new[] { 0, 1, 2 }, w.Select(c => c.ZIndex).OrderBy(z => z));

                // Many widgets on one level are sorted too.
                page.Controls.AddRange(Enumerable.Range(0, 17).Select(i => new ControlBasic()));
                page.Controls.ForEach(c => c.ZIndex = 0);
                AnswerMessageBox(DialogResult.Yes);
                Call(layout, "btn_LayoutTop_Click", null, EventArgs.Empty);
                // All 20 widgets start at level 0, so each of 0 to 19 must appear exactly once.
                Assert.Equal(Enumerable.Range(0, page.Controls.Count), page.Controls.Select(c => c.ZIndex).OrderBy(z => z));
            }
        }

        [Fact]
        public void PageShowControlTakesTheCurrentPageSizeOfItsModule()
        {
            var model = new HMI.MyControl.PageMessageControl.PicShowModel { Enname = "now", BackImage = "bg.png" };
            model.Leave.Add(new HMI.MyControl.PageMessageControl.PicShowModel.Page { EnName = "next", Width = 400, Height = 100 });
            model.Leave.Add(new HMI.MyControl.PageMessageControl.PicShowModel.Page { EnName = "now", NextName = "next", BeforeName = "before", Width = 300, Height = 200 });
            model.Leave.Add(new HMI.MyControl.PageMessageControl.PicShowModel.Page { EnName = "before", Width = 120, Height = 80 });
            using (var control = new HMI.MyControl.PageMessageControl.PageShowControl())
            {
                // The width comes from the second argument, 320. The height comes from the Leave
                // entry whose EnName matches Enname: now gives 200, not next's 100 or before's 80.
                control.SetPicShowModel(model, 320);
                Assert.Equal(new Size(320, 200), control.Size);
            }
        }
    }
}
