/*
 * Drives the event editor, its completion list and menu, the output log and the settings grid of a
 * running main window through the same handlers that mouse and key input reach. It then checks
 * what lands in the widget model, the undo stack and the saved project. Each test opens its own
 * copy of the demo project with ShowMain(DemoCopy()) and selects a widget on the canvas first,
 * because the editor's tabs follow the selected widget. Editors, menus and boxes are reached by
 * private field name through Field, so these tests depend on those names. One test edits
 * Structure/HMI.ini and always restores it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarsiLibrary.Win;
using HMI.From.FormChild;
using HMI.From.FormChild.EventEdit.EventFormControl;
using XZ.Edit;
using XZ.Edit.Forms;
using Xunit;
using ZenneTro;
using ZenneTro.FunctionInterface;
using ZenneTro.ProjectInfo;
using ZenneTro.UI;
using ZenneTro.Util;
using ZenneTro.ZenneTroPage;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    public class EventEditorTests
    {
        /// <summary>
        /// Presses on the widget on the canvas, as a click does.
        /// </summary>
        private static ControlBasic Select(MainFrom main, string name)
        {
            ControlBasic control = main.Project.CurPage.Controls.Single(c => c.Name == name);
            Call(main.GetSelectForm(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, control.Left + 5, control.Top + 5, 0));
            return control;
        }

        /// <summary>
        /// One text box per event tab of the selected widget, in tab order; for a button, index 0
        /// is Press and index 1 is Release, as the first test checks.
        /// </summary>
        private static List<EditTextBox> Editors(MainFrom main)
        {
            return Field<List<EditTextBox>>(main.eventEditForm, "editTxbs");
        }

        /// <summary>
        /// Types the text at the caret, a key press and the change it makes per character.
        /// </summary>
        private static void Type(EditTextBox editor, string text)
        {
            foreach (char c in text)
            {
                // The key handler sees each character before the text changes, which is the order
                // a real key press has; SelectedText then puts the character in at the caret.
                Call(editor, "OnKeyPress", new KeyPressEventArgs(c));
                editor.SelectedText = c.ToString();
            }
        }

        /// <summary>
        /// The completion list is read from the editor form's cw field; the tests check only its
        /// Visible flag and its Items.
        /// </summary>
        private static CompletionWindow Completion(MainFrom main)
        {
            return Field<CompletionWindow>(main.eventEditForm, "cw");
        }

        /// <summary>
        /// Moves the box's selection onto one character to read its colour, so call this only once
        /// the text being checked is in place.
        /// </summary>
        private static Color ColorAt(RichTextBox box, int index)
        {
            box.Select(index, 1);
            return box.SelectionColor;
        }

        [Fact]
        public void SelectedWidgetShowsOneTabPerEventWithItsStartingCode()
        {
            // The starting code of each widget's events comes from Structure/HMI.ini beside the
            // test binaries. The shipped text is kept here and written back in finally, so other
            // tests see the file unchanged even when an assertion fails.
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Structure", "HMI.ini");
            string shipped = File.ReadAllText(ini);
            try
            {
                // Adds a Release entry for BTN2, so its Release tab starts with Page.PageSet while
                // Press, which has no entry, starts empty.
                File.AppendAllText(ini, "[BTN2]\nRelease=Page.PageSet\n");
                using (MainFrom main = ShowMain(DemoCopy()))
                {
                    // BTN1 is selected before BTN2 so the assertions show that the tabs are
                    // rebuilt for the last selection, not added to: there are two tabs, not four.
                    Select(main, "BTN1");
                    Select(main, "BTN2");
                    FATabStrip tabs = Field<FATabStrip>(main.eventEditForm, "tsFiles");
                    Assert.Equal(new[] { "Press", "Release" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                    // Each editor's Tag holds its ControlEvent, in the same order as the tab
                    // captions.
                    Assert.Equal(new object[] { ControlEvent.Press, ControlEvent.Release }, Editors(main).Select(t => t.Tag));
                    Assert.Equal(new[] { "", "Page.PageSet" }, Editors(main).Select(t => t.Text));

                    // Its close button hides the panel, which its menu item shows again.
                    main.eventEditForm.Pane.CloseActiveContent();
                    // The menu item is found by its exact text 事件编辑. Two editors afterwards show
                    // that reopening keeps the panel's contents.
                    main.menuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "事件编辑").PerformClick();
                    Assert.False(main.eventEditForm.IsHidden);
                    Assert.Equal(2, Editors(main).Count);
                }
            }
            finally
            {
                File.WriteAllText(ini, shipped);
            }
        }

        [Fact]
        public void TypedCodeIsKeptRecordedSavedAndShownAgainOnReopening()
        {
            // Both windows open the same copied path, so the second window reads what the first
            // one saved.
            string path = DemoCopy();
            using (MainFrom main = ShowMain(path))
            {
                ControlBasic button = Select(main, "BTN1");
                EditTextBox press = Editors(main)[0];
                Type(press, "a=1");
                // Typing writes straight into the widget's Press event with no separate apply
                // step. The top undo entry then holds the whole current code, prefixed with 代码:,
                // and names the widget.
                Assert.Equal("a=1", button.Controls[ControlEvent.Press].EventText);
                Assert.Equal("代码:a=1", HMI.Main.undoStack.Peek().Key.OperatingContent);
                Assert.Equal("BTN1", HMI.Main.undoStack.Peek().Key.OperatingObject);
                // The 保存 menu item writes the project to path before the window is disposed.
                main.menuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "保存").PerformClick();
            }
            using (MainFrom main = ShowMain(path))
            {
                // A fresh window starts with nothing selected, so BTN1 is selected again before
                // its Press editor can show the saved code.
                Select(main, "BTN1");
                Assert.Equal("a=1", Editors(main)[0].Text);
            }
        }

        [Fact]
        public void CompletionListsTheWidgetsAttributesFiltersAndInserts()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                Select(main, "BTN1");
                EditTextBox press = Editors(main)[0];
                // A widget name followed by a dot opens the list with that widget's attributes, in
                // the order asserted.
                Type(press, "BTN1.");
                CompletionWindow list = Completion(main);
                Assert.True(list.Visible);
                Assert.Equal(new[] { "Name", "Left", "Top", "Width", "Height" }, list.Items.Cast<object>().Select(i => i.ToString()));
                // Each further letter narrows the list. A lower-case w leaves only Width, so the
                // matching ignores case.
                Type(press, "w");
                Assert.Equal(new[] { "Width" }, list.Items.Cast<object>().Select(i => i.ToString()));
                // Enter puts the picked entry in place of the typed fragment and closes the list,
                // so the text reads BTN1.Width rather than BTN1.wWidth.
                Call(press, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal("BTN1.Width", press.Text);
                Assert.False(list.Visible);

                // After another name only the dot path's own list shows: the page's name lists the
                // widget's events, from the line's start as after a space.
                Type(press, "\nPage0.");
                Assert.Equal(new[] { "Press", "Release" }, list.Items.Cast<object>().Select(i => i.ToString()));
                // A space after the dot path closes the list, and typing x there does not reopen
                // it.
                Type(press, " x");
                Assert.False(list.Visible);
                // Leading spaces on a new line still count as the line's start, so Page0. opens
                // the event list again.
                Type(press, "\n  Page0.");
                Assert.True(list.Visible);
                Type(press, "P");
                Assert.Equal(new[] { "Press" }, list.Items.Cast<object>().Select(i => i.ToString()));
                // Press, an event name, has no list of its own, so a dot after it leaves the list
                // closed.
                Type(press, "\nPress.");
                Assert.False(list.Visible);
            }
        }

        [Fact]
        public void EditorMenuEnablesDisablesUnlocksAndInsertsApis()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                ControlBasic button = Select(main, "BTN1");
                // Index 1 is the Release editor. Its menu is the single EventEditMenu among the
                // editor's own child controls.
                EditTextBox release = Editors(main)[1];
                EventEditMenu menu = release.Controls.OfType<EventEditMenu>().Single();
                // Picks a menu entry by its exact text; the test calls the entry's OnClick as a
                // click would.
                Func<string, HMI.From.FormChild.MenuItem> item = text => menu.Controls.OfType<HMI.From.FormChild.MenuItem>().Single(i => i.Text == text);

                // 禁用 clears Ena on the Release event and records an undo entry with content 禁用事件;
                // 启用 sets Ena back.
                Call(item("禁用"), "OnClick", EventArgs.Empty);
                Assert.False(button.Controls[ControlEvent.Release].Ena);
                Assert.Equal("禁用事件", HMI.Main.undoStack.Peek().Key.OperatingContent);
                Call(item("启用"), "OnClick", EventArgs.Empty);
                Assert.True(button.Controls[ControlEvent.Release].Ena);

                // With the editor disabled, 解除编辑锁定 must enable it again.
                release.Enabled = false;
                Call(item("解除编辑锁定"), "OnClick", EventArgs.Empty);
                Assert.True(release.Enabled);

                // 插入API opens the API menu of the editor in front; a pick goes in at its caret.
                Field<FATabStrip>(main.eventEditForm, "tsFiles").SelectedIndex = 1;
                Call(item("插入API"), "OnClick", EventArgs.Empty);
                // The API list is the menu's own context menu. The Release editor is empty at this
                // point, so after the pick its code is exactly Page.PageSet.
                ContextMenuStrip apis = Field<ContextMenuStrip>(menu, "contextMenu");
                Assert.True(apis.Visible);
                apis.Items.Cast<ToolStripItem>().Single(i => i.Text == "换页").PerformClick();
                Assert.Equal("Page.PageSet", button.Controls[ControlEvent.Release].EventText);

                // A left press on the API button fakes a right click at the pointer, over the button,
                // which opens the same menu.
                Button api = Field<Button>(menu, "btn_Cmd");
                Cursor.Position = api.PointToScreen(new Point(api.Width / 2, api.Height / 2));
                Call(api, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, api.Width / 2, api.Height / 2, 0));
                // The menu may open only once queued messages run, so messages are pumped with
                // DoEvents for up to three seconds until it shows.
                DateTime end = DateTime.Now.AddSeconds(3);
                while (!apis.Visible && DateTime.Now < end)
                {
                    Application.DoEvents();
                }
                Assert.True(apis.Visible);
                apis.Close();

                // btn_Note raises NoteEvent and btn_CancleNote raises CancleNoteEvent. A shared
                // count of 2 shows that the two clicks raised two events between them.
                int notes = 0;
                menu.NoteEvent += (s, e) => notes++;
                menu.CancleNoteEvent += (s, e) => notes++;
                Field<Button>(menu, "btn_Note").PerformClick();
                Field<Button>(menu, "btn_CancleNote").PerformClick();
                Assert.Equal(2, notes);
            }
        }

        [Fact]
        public void OutputLogsInColourClearsAndEscTogglesThePanel()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                OutputForm output = main.outputWindow;
                RichTextBox box = Field<RichTextBox>(output, "rtb_LogInfo");
                // Clears the log first so that the lines asserted below are the only ones.
                Field<ToolStripMenuItem>(output, "清空ToolStripMenuItem").PerformClick();
                // UpdateLogInfoEnd adds text without a line break, so the edit form's Log
                // continues the same line and then ends it. UpdateLogInfo adds its text as given,
                // and the trailing CRLF leaves an empty last line.
                output.UpdateLogInfoEnd("start ", Color.Blue);
                ((IUpdateInfo)Field<EditForm>(main, "editForm")).Log("page");
                output.UpdateLogInfo("error\r\n", Color.Red);
                Assert.Equal(new[] { "start page", "error", "" }, box.Lines);
                // Each piece keeps its own colour; the first character of error must be red.
                Assert.Equal(Color.Red, ColorAt(box, box.Text.IndexOf("error")));

                Field<ToolStripMenuItem>(output, "清空ToolStripMenuItem").PerformClick();
                Assert.Equal("", box.Text);

                // The first Escape hides the output panel and the second shows it again, so the
                // key toggles the panel.
                Call(output, "ProcessDialogKey", Keys.Escape);
                Assert.True(output.IsHidden);
                Call(output, "ProcessDialogKey", Keys.Escape);
                Assert.False(output.IsHidden);
            }
        }

        [Fact]
        public void ErrorLinesOpenTheirEventAtTheLineOrSelectTheirWidget()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                OutputForm output = main.outputWindow;
                RichTextBox box = Field<RichTextBox>(output, "rtb_LogInfo");
                // PageList[1] is not the page shown at start, so opening one of its errors must
                // switch CurPage to it.
                ATKPageUIList page = main.Project.PageList[1];
                Action<int> doubleClick = line =>
                {
                    // Puts the caret one character into the given 1-based line, then
                    // double-clicks: doubleClick(2) lands at index 1 of the second line.
                    box.Select(box.GetFirstCharIndexFromLine(line - 1) + 1, 0);
                    Call(box, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                };
                output.Log("old");
                output.UpdateControlEvent(new List<EventErrorInfo>
                {
                    new EventErrorInfo { page_id = page.ID, control_id = "BAR1", event_id = ControlEvent.Press, line = 3, content = "BAR1 Press 3" },
                    new EventErrorInfo { page_id = page.ID, control_id = "GAUGE1", event_id = ControlEvent.Release, line = 2, content = "GAUGE1 Release 2" },
                });
                Assert.Equal(new[] { "BAR1 Press 3", "GAUGE1 Release 2", "" }, box.Lines);

                ControlBasic gauge = page.Controls.Single(c => c.Name == "GAUGE1");
                gauge.Controls[ControlEvent.Release].EventText = "a\nb\nc";
                doubleClick(2);
                Assert.Same(page, main.Project.CurPage);
                Assert.Equal(new[] { gauge }, page.SelectedControls);
                EditTextBox editor = Editors(main)[1];
                Assert.Same(editor.Parent, Field<FATabStrip>(main.eventEditForm, "tsFiles").SelectedTab);
                Assert.Equal(new Point(0, 1), editor.CaretPosition);

                // Listed again, the new errors take the lines of the earlier ones.
                output.UpdateControlEvent(new List<EventErrorInfo> { new EventErrorInfo { page_id = page.ID, control_id = "GAUGE1", event_id = ControlEvent.Release, line = 1, content = "GAUGE1 Release 1" } });
                doubleClick(1);
                Assert.Equal(new[] { gauge }, page.SelectedControls);
                Assert.Equal(new Point(0, 0), Editors(main)[1].CaretPosition);

                ControlBasic bar = page.Controls.Single(c => c.Name == "BAR1");
                // A resource error is listed as the widget name, a colon and the message.
                // Double-clicking it only selects the widget.
                output.UpdateControlResErrInfolEvent(new List<ControlResErrInfo> { new ControlResErrInfo(main, page, bar, "no picture") { Line = 1 } });
                Assert.Equal(new[] { "BAR1: no picture", "" }, box.Lines);
                doubleClick(1);
                Assert.Equal(new[] { bar }, page.SelectedControls);
            }
        }

        /// <summary>
        /// Climbs from the selected item to the grid's root, then searches every item depth-first
        /// by label. The label must occur exactly once, or Single throws. all is declared as null
        /// first so that the lambda can call itself.
        /// </summary>
        private static GridItem SettingsItem(PropertyGrid grid, string label)
        {
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            Func<GridItem, IEnumerable<GridItem>> all = null;
            all = g => new[] { g }.Concat(g.GridItems.Cast<GridItem>().SelectMany(all));
            return all(root).Single(g => g.Label == label);
        }

        [Fact]
        public void SettingsShowTheFunctionSetAndAChangeMarksTheProjectModified()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // Opens the settings panel through the menu item whose text is the settings form's
                // own caption.
                main.menuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == main.sysConfigForm.Text).PerformClick();
                PropertyGrid grid = Field<PropertyGrid>(main.sysConfigForm, "Properties");
                Assert.Same(main.Project.FunctionSet, grid.SelectedObject);
                GridItem text = SettingsItem(grid, "文本");
                // Sets the FunctionSet text directly, then raises the grid's change handler for
                // the 文本 item as a user edit would; the old value passed is null.
                Action<DrawObj> edit = value =>
                {
                    main.Project.FunctionSet.text = value;
                    Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(text, null));
                };

                edit(new DrawObj { text = "Hello" });
                Assert.True(main.Project.Modified);
                // With no widget selected, the change is still taken: it marks the project
                // modified and logs a notice.
                Assert.Contains("未选择控件，但属性发生了变化", Field<RichTextBox>(main.outputWindow, "rtb_LogInfo").Text);

                // With a text item selected in the command view, the text is checked first.
                UseItemList items = ((CommandComboForm)main.GetViewOrNew(ConstValue.viewCommand)).UseItemList;
                // The command view holds a picture item and a text item. Selecting index 1, the
                // text item, sends the next change through the text check.
                items.Items.Add(new UseItem { imgIndex = (int)ObjType.flowPic });
                items.Items.Add(new UseItem { imgIndex = (int)ObjType.Text });
                items.SeleteItemIndex = 1;
                main.Project.Modified = false;
                // The queued OK answers the message box from the failing check: a two-line text
                // fails, and Modified stays false.
                AnswerMessageBox(DialogResult.OK);
                edit(new DrawObj { text = "two\nlines" });
                Assert.False(main.Project.Modified);

                // A text with IsTextBreak set and one stale per-character entry passes the check.
                // The change marks the project modified and rebuilds textEvery into a single green
                // entry Hi.
                DrawObj broken = new DrawObj { text = "Hi", IsTextBreak = true };
                broken.textEvery.Add(new TextEvery("H", Color.Red));
                edit(broken);
                Assert.True(main.Project.Modified);
                Assert.Equal(new[] { "Hi" }, broken.textEvery.Select(t => t.Text));
                Assert.Equal(Color.Green, broken.textEvery[0].Color);
            }
        }

        [Fact]
        public void TextChecksLimitTheLengthAndKeepAWidgetsTextOnOneLine()
        {
            StringBuilder message = new StringBuilder();
            // Exactly V_TxtMaxLength characters pass and one more fails, so the limit is
            // inclusive. A tab counts as a line break. Both failures append to the same
            // StringBuilder, which yields the two messages in order.
            Assert.True(ControlCheck.TextControlCheck(new DrawObj { text = new string('a', ConstValue.V_TxtMaxLength) }, message));
            Assert.False(ControlCheck.TextControlCheck(new DrawObj { text = new string('a', ConstValue.V_TxtMaxLength + 1) }, message));
            Assert.False(ControlCheck.HMITextCheck(new DrawObj { text = "a\tb" }, message));
            Assert.Equal("文本过长！文本不能换行！", message.ToString());
        }
    }
}
