/*
 * Edits the script of each event of one control, one tab per event, and writes edits back into
 * that control's event map. RefreshControl(ControlBasic) builds the tabs from INI-stored code,
 * while the other refresh methods and RefreshEventStr move text between the editors and each
 * event's EventText, with _lock turning write-back off while text is loaded. Each tab holds one
 * EditTextBox whose Tag is its ControlEvent, with an EventEditMenu inside it; editTxbs and
 * eventEditMenus are filled in the same order as tabs are added, so a tab's index also indexes its
 * menu. Typed characters go through EditTip and the control's IDeControlAttr to fill
 * completionData, which a lazily created CompletionWindow shows, and changing tabs disposes that
 * window. Enabling or disabling an event, and edits made while _lock is set, push a record onto
 * Main's undo stack.
 */
using ZenneTro.FunctionInterface;
using ZenneTro;
using ZenneTro.Function;
using ZenneTro.ZenneTroAttrStruct;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using XZ.Edit;
using System.IO;
using XZ.Edit.Entity;
using XZ.Edit.Interfaces;
using FarsiLibrary.Win;

using XZ.Edit.Forms;
using System.Drawing;

namespace HMI.From.FormChild
{
    public partial class EventEditForm : DockContent, IEventEdit
    {
        private ZenneTro.DrawArea drawArea;
        private ControlBasic zenneTro;
        private MainFrom main;
        private List<EditTextBox> editTxbs;
        private List<HMI.From.FormChild.EventEdit.EventFormControl.EventEditMenu> eventEditMenus;

        /// <summary>
        /// While false, RefreshEventStr ignores document changes, so text loaded by the refresh
        /// methods is neither written back to the control nor pushed onto the undo stack; each
        /// refresh method sets it to true when done.
        /// </summary>
        bool _lock = false;

        /// <summary>
        /// 补全窗口
        /// </summary>
        private CompletionWindow cw;
        /// <summary>
        /// 提示补全数据源
        /// </summary>
        private List<CompletionData> completionData;
        /// <summary>
        /// TIP  开关
        /// </summary>
        private bool TipFlag = false;
        /// <summary>
        /// 逗号标志
        /// </summary>
        private bool CommaFlag;
        /// <summary>
        /// 保存之前提示的API
        /// </summary>
        private string UpStr;

        /// <summary>
        /// Only the designer layout and the two empty lists are set up here; no tabs exist until
        /// RefreshControl(ControlBasic) is given a control.
        /// </summary>
        public EventEditForm(MainFrom mainFrom)
        {
            InitializeComponent();
            editTxbs = new List<EditTextBox>();
            eventEditMenus = new List<EventEdit.EventFormControl.EventEditMenu>();
            this.main = mainFrom;
        }

        /// <summary>
        /// Adds one tab per event of the control, with code read from the INI section named after
        /// the control and keyed by the event's name, not from EventText. Tabs already present are
        /// not removed; ClearEvent is what removes them. A null control or an empty event list adds
        /// nothing but still stores the control and sets _lock.
        /// </summary>
        public void RefreshControl(ControlBasic zenneTro)
        {
            this.zenneTro = zenneTro;
            if (zenneTro != null && zenneTro.ControlEvent != null && zenneTro.ControlEvent.Count > 0)
            {
                foreach (var item in zenneTro.ControlEvent)
                {
                    InitEvent(item);
                }
            }
            this._lock = true;
        }

        /// <summary>
        /// Reloads the text of tabs that already exist from each event's EventText, with _lock off
        /// during the reload; events that have no tab are skipped rather than given a new one.
        /// </summary>
        public void RefreshControl_TouchChange(ControlBasic zenneTro)
        {
            this.zenneTro = zenneTro;
            this._lock = false;
            if (zenneTro != null && zenneTro.ControlEvent != null && zenneTro.ControlEvent.Count > 0)
            {
                EditTextBox edit;
                foreach (var item in zenneTro.ControlEvent)
                {
                    // Tag holds the boxed ControlEvent set in CreatEditTextBox, so item.Equals
                    // compares enum values.
                    edit = this.editTxbs.Find(t => item.Equals(t.Tag));
                    if (edit != null)
                    {
                        edit.ChangeText = zenneTro.Controls[item].EventText;
                    }
                }
            }
            this._lock = true;
        }

        /// <summary>
        /// Same reload as RefreshControl_TouchChange but for the control already held; it assumes
        /// zenneTro and its event list are not null.
        /// </summary>
        public void RefreshControl()
        {
            ControlBasic atk;
            EditTextBox eb;
            this._lock = false;
            foreach (var item in this.zenneTro.ControlEvent)
            {
                atk = this.zenneTro.Controls[item];
                // Events whose entry in Controls is null are skipped; RefreshControl_TouchChange
                // reads EventText without this check.
                if (atk != null)
                {
                    eb = this.editTxbs.Find(t => item.Equals(t.Tag));
                    if (eb != null)
                    {
                        eb.ChangeText = atk.EventText;
                    }
                }
            }
            this._lock = true;
        }

        /// <summary>
        /// Closes every event tab.
        /// </summary>
        public void ClearEvent()
        {
            // Index 0 is removed each time, so the loop ends when the strip is empty; disposing
            // each page also disposes the editor and menu inside it.
            while (this.tsFiles.TabCount > 0)
            {
                TabPage tab = this.tsFiles.TabPages[0];
                this.tsFiles.TabPages.Remove(tab);
                tab.Dispose();
            }
            // Passing null drops any completion window, which belonged to an editor just disposed;
            // the lists are then emptied so they again match the empty strip.
            tsFiles_TabStripItemSelectionChanged(null);
            this.editTxbs.Clear();
            this.eventEditMenus.Clear();
        }

        /// <summary>
        /// Selects the widget on its page, which shows its events here, and opens the event at the
        /// line.
        /// </summary>
        public void SetEvent(int page_id, string control_id, ControlEvent event_id, int line)
        {
            ZenneTro.ZenneTroPage.ATKPageUIList page = this.main.Project.PageList.Pages.Find(p => p.ID == page_id);
            this.main.SelectControl(page, page.Controls.Find(c => c.Name == control_id));
            EventPosition(event_id, line);
        }

        /// <summary>
        /// Opens the API menu of the editor in front.
        /// </summary>
        public void ShowApiList()
        {
            if (this.tsFiles.SelectedItem != null)
            {
                // Relies on eventEditMenus being in tab order, as CreatEditTextBox and
                // CreatEventTab add menu and tab together.
                this.eventEditMenus[this.tsFiles.SelectedIndex].ShowApiMenu();
            }
        }

        private void EventEditForm_Load(object sender, EventArgs e)
        {
        }

        private void InitEvent(ControlEvent controlEvent)
        {
            // GetEventControlCsvName gives the tab title; the code comes from OperationINI with
            // the control's name as section and the event's name as key.
            this.CreatEventTab(Functions.GetEventControlCsvName(controlEvent), controlEvent, OperationINI.Read(zenneTro.Name, controlEvent.ToString()));
        }

        #region 操作事件窗口标签页
        /// <summary>
        /// Disables every editor on the front tab, each of whose controls is cast to EditTextBox;
        /// Menu_LockEvent turns one back on.
        /// </summary>
        private void DisEditTxb()
        {
            foreach (XZ.Edit.EditTextBox tb in this.tsFiles.SelectedItem.Controls)
            {
                tb.Enabled = false;
            }
        }

        /// <summary>
        /// 创建文本编辑器
        /// </summary>
        /// <param name="eventIndex"></param>
        /// <param name="code"></param>
        private XZ.Edit.EditTextBox CreatEditTextBox(String eventName, ControlEvent eventIndex, String code)
        {
            // Tag carries the ControlEvent that every later lookup and write-back uses; ChangeText
            // is set before the insert and change handlers are attached.
            XZ.Edit.EditTextBox tb = new XZ.Edit.EditTextBox();

            tb.LineString = new XZ.Edit.Core.TxtLineString();
            tb.LineString.FileType = FileType.TXT;
            tb.Dock = System.Windows.Forms.DockStyle.Fill;
            tb.SelectLineStyle = XZ.Edit.Entity.ESelectLineStyle.NotCut;
            tb.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            tb.LineLineTextColor = System.Drawing.Color.FromArgb(113, 115, 108);
            tb.LineTextColor = System.Drawing.Color.FromArgb(239, 239, 241);
            tb.RecentModificationsColor = System.Drawing.Color.FromArgb(205, 108, 23);
            tb.RecentRecordsColor = System.Drawing.Color.FromArgb(105, 143, 32);
            tb.Name = eventName;
            tb.Tag = eventIndex;
            tb.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tb.ChangeText = code;
            tb.BorderStyle = BorderStyle.None;
            tb.InsertCharEvent += new XZ.Edit.EditTextBox.InsertCharEventHandler(editTextBox_InsertCharEvent);
            tb.DocumentChangedEventHandler += new XZ.Edit.EditTextBox.DocumentChangedHandler(editTextBox_DocumentChangedEventHandler);
            // Each editor carries its menu at its top right.
            HMI.From.FormChild.EventEdit.EventFormControl.EventEditMenu em = CreatEventEditMenu();
            em.InsertAPIEvent += Menu_InsertAPI;
            em.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Placed against the editor's right edge at its current width; the Top and Right
            // anchor keeps it there as Dock.Fill resizes the editor.
            em.Left = tb.Width - em.Width;
            tb.Controls.Add(em);
            // Menu and editor are appended together so both lists keep the order of the tabs.
            this.eventEditMenus.Add(em);
            this.editTxbs.Add(tb);
            return tb;
        }

        private HMI.From.FormChild.EventEdit.EventFormControl.EventEditMenu CreatEventEditMenu()
        {
            // The enable, disable and unlock handlers reach their editor from the clicked item
            // through item, EventEditMenu, EditTextBox Parents, which holds only while the menu
            // sits inside the editor as CreatEditTextBox places it.
            HMI.From.FormChild.EventEdit.EventFormControl.EventEditMenu em = new HMI.From.FormChild.EventEdit.EventFormControl.EventEditMenu();
            em.AddMenu("启用", Menu_NoteEvent);
            em.AddMenuLineToRightTop();
            em.AddMenu("禁用", Menu_CancleNoteEvent);
            em.AddMenuLineToRightTop();
            em.AddMenu("插入API", Menu_InsertAPIEvent);
            em.AddMenuLineToRightTop();
            em.AddMenu("解除编辑锁定", Menu_LockEvent);
            return em;
        }

        /// <summary>
        /// Sets the event's Ena flag to true and records it on the undo stack; the static operation
        /// record on Main is filled in place before each push.
        /// </summary>
        private void Menu_NoteEvent(object o, EventArgs e)
        {
            MenuItem mi = (MenuItem)o;
            EventEdit.EventFormControl.EventEditMenu menu = ((EventEdit.EventFormControl.EventEditMenu)(mi.Parent));
            EditTextBox tb = (EditTextBox)(menu.Parent);
            this.zenneTro.Controls[(ControlEvent)tb.Tag].Ena = true;
            Main.UAVDoc_System_Operation_OperationRecord.OperatingTime = DateTime.Now.ToString();
            Main.UAVDoc_System_Operation_OperationRecord.OperatingContent = "启用事件";
            Main.UAVDoc_System_Operation_OperationRecord.OperatingObject = zenneTro.Name;
            Main.undoStack.Push(Main.UAVDoc_System_Operation_OperationRecord, EnumType.OperationType.Event);
        }

        /// <summary>
        /// Same steps as Menu_NoteEvent with Ena set to false.
        /// </summary>
        private void Menu_CancleNoteEvent(object o, EventArgs e)
        {
            MenuItem mi = (MenuItem)o;
            EventEdit.EventFormControl.EventEditMenu menu = ((EventEdit.EventFormControl.EventEditMenu)(mi.Parent));
            EditTextBox tb = (EditTextBox)(menu.Parent);
            this.zenneTro.Controls[(ControlEvent)tb.Tag].Ena = false;
            Main.UAVDoc_System_Operation_OperationRecord.OperatingTime = DateTime.Now.ToString();
            Main.UAVDoc_System_Operation_OperationRecord.OperatingContent = "禁用事件";
            Main.UAVDoc_System_Operation_OperationRecord.OperatingObject = zenneTro.Name;
            Main.undoStack.Push(Main.UAVDoc_System_Operation_OperationRecord, EnumType.OperationType.Event);
        }

        private void Menu_InsertAPIEvent(object o, EventArgs e)
        {
            // Only calls ShowCsv on the project; the insertion into the editor happens in
            // Menu_InsertAPI.
            main.atkProject.ShowCsv();
        }

        /// <summary>
        /// An API picked from the toolbar's menu goes in at the caret.
        /// </summary>
        private void Menu_InsertAPI(object o, EventArgs e)
        {
            // Here the sender is the menu itself, so its Parent is the editor; e is cast to
            // Doc.BlockDefine and its Api text replaces the selection.
            EditTextBox tb = (EditTextBox)((EventEdit.EventFormControl.EventEditMenu)o).Parent;
            tb.SelectedText = ((Doc.BlockDefine)e).Api;
        }

        private void Menu_LockEvent(object o, EventArgs e)
        {
            MenuItem mi = (MenuItem)o;
            EventEdit.EventFormControl.EventEditMenu menu = ((EventEdit.EventFormControl.EventEditMenu)(mi.Parent));
            EditTextBox tb = (EditTextBox)(menu.Parent);
            // Undoes DisEditTxb for this one editor.
            tb.Enabled = true;
        }

        /// <summary>
        /// 标签页索引更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsFiles_TabIndexChanged(object sender, EventArgs e)
        {
            // Gives the last tab the image one past its index: with three tabs the last has Index
            // 2 and gets ImageIndex 3 from ilAutocomplete.
            if (this.tsFiles.Tabs.Count > 0)
            {
                ((TabStripButton)((TabStripItem)this.tsFiles.Tabs[this.tsFiles.Tabs.Count - 1])).ImageIndex = ((TabStripItem)this.tsFiles.Tabs[this.tsFiles.Tabs.Count - 1]).Index + 1;
            }
        }

        #endregion

        /// <summary>
        /// 创建事件标签页
        /// </summary>
        private void CreatEventTab(String eventName, ControlEvent eventIndex, String code)
        {
            // The editor is the tab's only direct child, which RefreshEventStr (Controls[0]) and
            // EventPosition (tb.Parent) rely on.
            TabStripItem ti = new TabStripItem();
            ti.Text = eventName;
            ti.Controls.Add(CreatEditTextBox(eventName, eventIndex, code));
            this.tsFiles.AddTab(ti);
        }

        private void editTextBox_InsertCharEvent(object o, Char c, Point charLocation, IEdit edit, Point xyLocation)
        {
            // Runs after each inserted character: EditTip decides whether to go on and may set
            // completionData, then the control's attribute object receives that list by ref and
            // what it leaves there is what is shown.
            EditTextBox tb = (EditTextBox)o;
            if (EditTip(tb, c, charLocation, edit))
            {
                tb.CaretPosition = charLocation;
                // A new attribute object is made on every character from the control's attribute
                // type, layer and name.
                IDeControlAttr ideCa = (IDeControlAttr)this.main.CreatZenneTro.Create(ZenneTro.ZenneTroAttr.ControlAttrFunction.GetAttrType(this.zenneTro.DoType), this.zenneTro.Layer, this.zenneTro.Name);
                ideCa.CreatEventTip(ref completionData, this.zenneTro, tb, c, charLocation, edit);
                // No data hides any open window and clears TipFlag, so later characters do not
                // filter a stale list.
                if (completionData == null)
                {
                    TipFlag = false;
                    if (cw != null)
                    {
                        cw.Visible_CompletionWindow = false;
                    }
                    return;
                }

                // The window is made once and reused until a tab change disposes it, so the next
                // one is bound to the editor now in front.
                if (cw == null)
                {
                    cw = new CompletionWindow(tb, edit, true);
                }

                // TipFlag is set only here, after cw exists, and cw is nulled only where TipFlag
                // is cleared, so TipFlag true means cw is not null, which EditTip's filter branch
                // counts on.
                TipFlag = true;
                cw.MouseFlag = false;
                cw.CompletionData = this.completionData;
                // Shown 7 to the right of and 21 (0x15) below the character's xyLocation.
                cw.StartPosition_ = new Point(xyLocation.X + 7, xyLocation.Y + 0x15);
                cw.Set_Visible(true);
                cw.cw_Activate();
            }
        }

        /// <summary>
        /// Returns false only when the character's position has no index; every other path returns
        /// true so the caller goes on to build the tip. A dot starts a new lookup, while other
        /// characters narrow the shown list only while TipFlag is set and the project has a file
        /// open.
        /// </summary>
        private bool EditTip(EditTextBox tb, Char c, Point charLocation, IEdit edit)
        {
            if (this.main.MainFrom_AtkEvent.Visible)
            {
                this.Activate();
            }

            int index = edit.GetIndex(charLocation);
            if (index == -1)
            {
                TipFlag = false;
                return false;
            }

            // On a dot, the word between the previous space (or the line's start) and the dot is
            // taken as the object name: for "  abc." with the dot at index 5, "abc".
            if (c == '.')
            {
                int indexStart = 0;
                // If no space is found before the dot no name is taken, but the method still
                // returns true.
                if (Language.FoundCharBack(edit.GetLineStr(charLocation.Y), (index - 1), ' ', out indexStart, false))
                {
                    String str = edit.GetLineStr(charLocation.Y).Substring(indexStart + 1, (index - indexStart - 1));
                    //刷新API 提示
                    EditTip_Dot(tb.LineString, str, index - 1);
                }
                return true;
            }
            else
            {
                if (TipFlag)
                {
                    // Control characters such as backspace never filter.
                    if (!char.IsControl(c) && this.main.atkProject.OpenFileFlag)
                    {
                        int indexStart = 0;
                        // When no space is found and the out index is not positive it is forced to
                        // 0; the next step moves one past it.
                        if ((!Language.FoundCharBack(edit.GetLineStr(charLocation.Y), (index - 1), ' ', out indexStart, false)) && indexStart <= 0)
                        {
                            indexStart = 0;
                        }

                        indexStart += 1;

                        // Filtering starts once the word has two characters: in "  ab" (space at
                        // 1), typing 'a' at 2 gives indexStart 2 and is skipped, typing 'b' at 3
                        // gives Substring(2, 2), which is "ab".
                        if (indexStart - index != 0)
                        {
                            // The range runs through index, so the character just typed is part of
                            // the filter.
                            String str = edit.GetLineStr(charLocation.Y).Substring(indexStart, (index - indexStart + 1));
                            ScreenCompletionData(ref this.completionData, str);
                            cw.CompletionData = this.completionData;
                            cw.FilterString = str;
                        }

                    }
                }
            }     

            return true;
        }

        private void EditTip_Comma(EditTextBox tb, LineString lineString, int currentIndex)
        {
            EditTip_Dot(lineString, ((XZ.Edit.Interfaces.ILine)lineString).Text, currentIndex);
        }

        /// <summary>
        /// 刷新 API 补全 
        /// </summary>
        /// <param name="str">如 ：correctPicMngr. 则str =="correctPicMngr" </param>
        /// <param name="currentIndex">光标所在的下标</param>
        private void EditTip_Dot(LineString lineString, String str, int currentIndex)
        {
            // FindFirstDot looks for an earlier dot in a chained name: for "x a.b." with the new
            // dot at 5, currentIndex is 4, the dot at 3 is found and EditTip_DotAfter gets start
            // 4.
            int start, newStart = FindFirstDot(lineString, currentIndex);
            if (newStart != -1)
            {
                start = newStart + 1;
                EditTip_DotAfter(lineString, str, start);
            }

            // Stays null unless a branch below builds a list, and it replaces completionData at
            // the end in every case, so an unmatched name clears the previous list.
            List<CompletionData> Completions = null;

            // A name that is a key of this control's event map lists that event's members; the
            // name of the project's tc_All gives the top level of the controller core; any other
            // name gives no list.
            if (this.zenneTro.Controls.ContainsKey(str))
            {
                Completions = GetControlProperty_LevelTwo(this.zenneTro.Controls[str], "");
                ScreenCompletionData(ref Completions, "");
            }
            else
            {
                //类型是否是UI类型的
                if (this.main.atkProject.tc_All.Name.Equals(str))
                {
                    Completions = GetControlProperty_LevelOne(this.zenneTro.ControllerCore);
                    ScreenCompletionData(ref Completions, "");
                }
                else
                {
                    //正则表达式 方式安全查找 点的前一个字符是否是字母 或数字
                    Regex reg = new Regex("[0-9a-zA-Z_]+");

                    // Any other identifier only runs an assignment search; the result is not used.
                    if (reg.IsMatch(str))
                    {
                        GetPropertyName(str);
                    }
                }
            }
            this.completionData = Completions;
        }

        private int FindFirstDot(LineString lineString, int index)
        {
            int dotIndex, spaceIndex;
            // All four tests must hold, a cursor past 0, a dot before it at an index above 0, a
            // space before that dot, and index - spaceIndex - 2 >= 0; otherwise -1 comes back.
            if (index > 0 && (dotIndex = lineString.Text.LastIndexOf('.', index - 1)) > 0 && Language.FoundCharBack(lineString.Text, (dotIndex - 1), ' ', out spaceIndex, false) && (index - spaceIndex - 2) >= 0)
            {
                return dotIndex;
            }
            return -1;
        }

        /// <summary>
        /// One entry per event of obj whose group name is not empty, each with its LevelTwo list as
        /// children and a help path built from OperationINI.Structure, the EventControl_KeyWordHelp
        /// INI value and groupName.txt.
        /// </summary>
        private List<CompletionData> GetControlProperty_LevelOne(ControlBasic obj)
        {
            List<CompletionData> List = new List<CompletionData>();
            String groupName;
            foreach (KeyValuePair<ControlEvent, ControlBasic> item in obj.Controls)
            {
                groupName = EnumType.Functions.GetControlEvents(item.Key);
                if (!String.IsNullOrEmpty(groupName))
                {
                    List.Add(CompletionData.Set(groupName, item.Key.ToString(), GetControlProperty_LevelTwo(item.Value, groupName), OperationFile.CreatPath(OperationINI.Structure, OperationINI.Read("Structure", "EventControl_KeyWordHelp"), groupName + ".txt")));
                }
            }
            return List;
        }

        /// <summary>
        /// One leaf entry per event of obj with no children; the help file is groupName_Event.txt,
        /// so the empty groupName EditTip_Dot passes gives _Event.txt.
        /// </summary>
        private List<CompletionData> GetControlProperty_LevelTwo(ControlBasic obj, String groupName)
        {
            List<CompletionData> List = new List<CompletionData>();
            foreach (KeyValuePair<ControlEvent, ControlBasic> item in obj.Controls)
            {
                List.Add(CompletionData.Set(item.Key.ToString(), item.Key.ToString(), null, OperationFile.CreatPath(OperationINI.Structure, OperationINI.Read("Structure", "EventControl_KeyWordHelp"), groupName + "_" + item.Key.ToString() + ".txt")));
            }
            return List;
        }

        /// <summary>
        /// 获取某个类型 写的属性
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private System.Text.RegularExpressions.MatchCollection GetPropertyName(string name)
        {
            // Matches the escaped name as a whole word, then optional spaces, a run of non-space
            // characters and '=': with name "abc", "abc = 1" and "abc.x=" in CodeInside match,
            // "abc.x = 1" does not.
            Regex rgx = new Regex("\\b" + Regex.Escape(name) + @"\s*[^\s]*[=]");
            return rgx.Matches(zenneTro.ControlIniFile.CodeInside);
        }

        /// <summary>
        /// Reached from EditTip_Dot only when FindFirstDot finds an earlier dot; it shows the start
        /// index and the name in a message box.
        /// </summary>
        private void EditTip_DotAfter(LineString lineString, String str, int currentIndex)
        {
            MessageBox.Show("执行Index:" + currentIndex.ToString() + "Str:" + str + "\n开发中。。。。");
        }

        /// <summary>
        /// TIP 提示器对补全数据按文本排序
        /// </summary>
        /// <param name="completions"></param>
        /// <param name="str"></param>
        private void ScreenCompletionData(ref List<XZ.Edit.Entity.CompletionData> completions, String str)
        {
            // Sorts in place by Text with string.CompareTo, which is culture-sensitive; the list
            // must not be null.
            completions.Sort(delegate(XZ.Edit.Entity.CompletionData p1, XZ.Edit.Entity.CompletionData p2)
            {
                return p1.Text.CompareTo(p2.Text);
            });
        }

        #region EditTextBox 标签页事件

        /// <summary>
        /// 文本更改事件
        /// </summary>
        /// <param name="edit"></param>
        private void editTextBox_DocumentChangedEventHandler(IEdit edit)
        {
            this.RefreshEventStr(edit);
        }

        private void RefreshEventStr(IEdit edit)
        {
            // Edits count only while _lock is set, so text loaded by a refresh is not written
            // back.
            if (this._lock)
            {
                if (this.tsFiles.SelectedItem != null)
                {
                    // The editor written is the first control of the selected tab, not the edit
                    // argument, so this assumes the change came from the front tab.
                    EditTextBox currentEditText = (EditTextBox)this.tsFiles.SelectedItem.Controls[0];
                    if (currentEditText.ModifiedLines.Count >= 0)
                    {
                        Main.UAVDoc_System_Operation_OperationRecord.OperatingTime = DateTime.Now.ToString();
                        // The undo record carries the editor's whole text, not only the changed
                        // part.
                        Main.UAVDoc_System_Operation_OperationRecord.OperatingContent = "代码:" + currentEditText.Text;
                        Main.UAVDoc_System_Operation_OperationRecord.OperatingObject = zenneTro.Name;
                        Main.undoStack.Push(Main.UAVDoc_System_Operation_OperationRecord, EnumType.OperationType.Event);
                    }
                    // Write-back goes into the EventText of the event found by the ControlEvent in
                    // the editor's Tag.
                    this.zenneTro.Controls[(ControlEvent)currentEditText.Tag].EventText = currentEditText.Text;
                }
            }
        }
        #endregion

        /// <summary>
        /// Brings the event's tab to the front with the caret at the start of the 0-based line.
        /// </summary>
        public void EventPosition(ControlEvent controlEvent, int Line)
        {
            // Nothing happens when no editor has this event in its Tag.
            EditTextBox tb = this.editTxbs.Find(t => controlEvent.Equals(t.Tag));
            if (tb != null)
            {
                // Each editor's Parent is its tab, as CreatEventTab adds it.
                this.tsFiles.SelectedItem = (TabStripItem)tb.Parent;
                tb.Focus();
                tb.CaretPosition = new Point(0, Line);
            }
        }

        private EditTextBox FindEditTextBox(Panel panel)
        {
            // Depth-first: returns the first EditTextBox found directly or inside nested Panels in
            // Controls order; other controls are skipped and null comes back when none is found.
            foreach (Control item in panel.Controls)
            {
                if (item is EditTextBox)
                {
                    return (EditTextBox)item;
                }
                else
                {
                    if (item is Panel)
                    {
                        EditTextBox found = FindEditTextBox((Panel)item);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            return null;
        }

        private void EventEdit_MouseMove_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Exact comparison, so Ctrl must be the only modifier held.
            if (Control.ModifierKeys == Keys.Control)
            {
                MessageBox.Show(e.Location + "");
            }
        }

        /// <summary>
        /// Sets a hover tip for the control; the overload below shows one at once at a point
        /// relative to the control, and HidToolTip removes all tips.
        /// </summary>
        private void ToolTip(Control control, String str)
        {
            this.toolTip_APITip.SetToolTip(control, str);
        }

        private void ToolTip(Control control, String str, Point cpint)
        {
            this.toolTip_APITip.Show(str, control, cpint);
        }

        private void HidToolTip()
        {
            this.toolTip_APITip.RemoveAll();
        }

        #region event

        /// <summary>
        /// The completion list belongs to the editor it was made for, so the tab now in front
        /// gets a new one.
        /// </summary>
        private void tsFiles_TabStripItemSelectionChanged(TabStripItemChangedEventArgs e)
        {
            if (this.cw != null)
            {
                // TipFlag is cleared together with cw, keeping the rule that TipFlag true means a
                // live window.
                this.cw.Dispose();
                this.cw = null;
                TipFlag = false;
            }
        }

        #region 弹出菜单后 热键事件
        private void EventEditForm_MouseLeave(object sender, EventArgs e)
        {
        }

        private void EventEditForm_SizeChanged(object sender, EventArgs e)
        {
            // A size change hides the completion window but keeps it; ResizeEnd also gives it
            // focus.
            if (this.cw != null)
            {
                this.cw.Set_Visible(false);
            }
        }

        private void EventEditForm_ResizeEnd(object sender, EventArgs e)
        {
            if (this.cw != null)
            {
                this.cw.Set_Visible(false);
                this.cw.cw_Focus();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Every dialog key, such as Tab, arrows, Enter or Escape, is reported as handled
            // without calling the base method, so the form makes no keyboard focus moves of its
            // own.
            return true;
        }
        #endregion

        #endregion
    }
}
