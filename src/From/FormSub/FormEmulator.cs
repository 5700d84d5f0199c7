/*
 * Runs an emulator window for HMI pages, with a virtual serial port carrying bytes between a debug
 * tool and a ManageEmulator and a picture box showing the drawn page. Loading starts bg_Task: its
 * worker creates the port, registers the protocol and sets initFlag, and its completion handler
 * fills the port lists, applies saved settings, starts the 10 ms receive timer and draws the page.
 * Frames raised by ManageEmulator are queued by OnReceFrame under the queue's SyncRoot.
 * time_recData_Tick drains them into OutPutEmulatorFrameEvent, which updates the data model, the
 * four labels and the data list. Lines picked in the list or typed in the send box are built into
 * frames and written to the virtual port, while device-change messages and a 500 ms timer keep the
 * device port list in step with the system. Another set of handlers offers dotted-name completion
 * in an editor from the attributes of controls on the current page.
 */
namespace HMI.From.FormSub
{
    using ZenneTro;
    using ZenneTro.Communication;
    using ZenneTro.ZenneTroAttrStruct;
    using ZenneTro.ZenneTroPage;
    using ZenneTro.FunctionInterface;
    using ZenneTro.ProjectInfo;
    using HMI;
    using HMI.From.FormSub.Emulator.Communication;
    using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;
    using HMI.MyControl;
    using HMI.MyControl.MyComboBoxControl;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using XZ.Edit;
    using XZ.Edit.Entity;
    using XZ.Edit.Forms;
    using XZ.Edit.Interfaces;

    public partial class FormEmulator : Form
    {
        #region 声明
        /// <summary>
        /// Holds the editor name that both mouse handlers switch on. InitEditTextBox sets it, and
        /// until then neither switch matches a case, so those handlers do nothing.
        /// </summary>
        private string tbName;
        /// <summary>
        /// 代码提示窗体
        /// </summary>
        private CompletionWindow cw;
        /// <summary>
        /// 代码提示窗体的数据源
        /// </summary>
        private List<CompletionData> completionData;
        private EditTextBox tb;
        /// <summary>
        /// _TipFlag 代码提示窗体的显示标识
        /// </summary>
        private bool TipFlag;
        /// <summary>
        /// 代码提示窗体中显示的字符串
        /// </summary>
        private string UpStr;

        /// <summary>
        /// Null until ReadConfig runs, which either loads it from the project or creates a default
        /// one. SaveConfig writes it back only when it is non-null, and GetBaudrate falls back to
        /// its baud string.
        /// </summary>
        private EmulatorConfig emulatorConfig; //仿真器配置表


        #region VSPC声明
        /// <summary>
        /// Created on the worker thread in bg_Task_DoWork, so it is null until loading has run.
        /// Opening, receiving and sending all go through it, and cmb_Com is filled from its
        /// ComNameList.
        /// </summary>
        private FabulaTech.VSPC.FTVSPCPort ftvspcPort;
        #region 设备监控常量
        public const int WM_DEVICE_CHANGE = 0x0219;             // 设备状态改变事件
        public const int DBT_DEVICEARRIVAL = 0x8000;            // 设备连接事件
        public const int DBT_DEVICE_REMOVE_COMPLETE = 0x8004;   // 设备拔出事件
        /// <summary>
        /// Compared with dbcp_devicetype, so only port arrivals extend the device list.
        /// </summary>
        public const uint DBT_DEVTYP_PORT = 0x00000003;         // 串口类型
        #endregion
        #endregion
        private IUpdateInfo log;                                // 日志输出接口
        private IntPtr ptr;
        /// <summary>
        /// Items are one-element object arrays wrapping an EmulatorFrame. OnReceFrame enqueues and
        /// time_recData_Tick dequeues, both under this queue's SyncRoot.
        /// </summary>
        Queue frameQueue = new Queue();    //数据发送队列
        Queue frameQueue2 = new Queue();   //数据接收队列

        private FabulaTech.VSPC.FTVSPCControl ftvspc_MessageSerialPort;//消息转发控件


        private bool taskFlag;                                  // 主线程运行标志
        /// <summary>
        /// Set true at the end of bg_Task_DoWork. While it is false, OnEmulatorPageChange only logs
        /// and returns, so redraw requests made before loading finishes are dropped.
        /// </summary>
        private bool initFlag;                                  // 主线程初始化完成标志
        private OutDebugInfoDelegate outDebugInfoDelegate;      // 输出调试信息委托
        private OutPutEmulatorFrame outPutEmulatorFrame;        // 仿真器数据记录委托
        private EmulatorDataAtLastDelegete emulatorDataAtLastDelegete;

        private MainFrom main;                                  // 主窗体
        private ProjectManage project;                          // 项目信息
        /// <summary>
        /// Taken from the project model in the constructor. Completion looks up controls by name in
        /// it, and page redraws pass its curUIList and its Path.
        /// </summary>
        private ATKPageUIList curPage;                          // 界面列表

        private ManageEmulator manageEmulator;                  // 仿真器管理
        private EmulatorDataModel emulatorDataModel;            // 智能屏当前数据
        /// <summary>
        /// Incremented once for every frame reaching OnReceFrame, whether the frame is queued or
        /// the RAM is cleared instead.
        /// </summary>
        private int frameFps;                                   // 一秒帧数
        #endregion

        #region 结构

        /// <summary>
        /// 设备广播结构
        /// </summary>
        struct DEV_BROADCAST_HDR
        {
            /// <summary>
            /// Mirrors the common header of a Windows device broadcast: size, device type and a
            /// reserved word, each 32 bits.
            /// </summary>
            public UInt32 dbch_size;
            public UInt32 dbch_devicetype;
            public UInt32 dbch_reserved;
        }
        /// <summary>
        /// 端口广播结构
        /// </summary>
        protected struct DEV_BROADCAST_PORT_Fixed
        {
            /// <summary>
            /// Has the same three 32-bit fields as the header. WndProc reads just these 12 bytes
            /// from LParam, enough to test the device type without touching the port name that
            /// follows them in the real structure.
            /// </summary>
            public uint dbcp_size;
            public uint dbcp_devicetype;
            public uint dbcp_reserved;
        }
        #endregion

        #region 方法

        #region 代码提示
        /// <summary>
        /// 代码提示窗体
        /// </summary>
        private void InitEditTextBox()
        {
            this.tbName = "EditTextBox";//控件名
            this.completionData = new List<CompletionData>();//代码提示窗体的数据源 
            //光标始终保持在可视区内
            this.tb.Caret.ForceScrollIntoView = true;
            // Typing goes to EditTip, document changes to RefreshEventStr and Enter to the
            // selection handler. The mouse-move and mouse-leave handlers later detach the
            // mouse-move, document and mouse-leave subscriptions, leaving only the insert and
            // Enter ones.
            this.tb.InsertCharEvent += editTextBox_InsertCharEvent;
            this.tb.MouseMove_MouseEventHandler += EventEdit_MouseMove_MouseEventHandler;
            this.tb.DocumentChangedEventHandler += editTextBox_DocumentChangedEventHandler;
            this.tb.EnterEvent += EditTextBox_EnterEvent;
            this.tb.MouseLeave += new EventHandler(EventEditForm_MouseLeave);
        }

        private void editTextBox_InsertCharEvent(object o, char c, System.Drawing.Point charLocation, IEdit edit, Point xyLocation)
        {
            EditTip(c, charLocation, edit);
        }
        private void EventEdit_MouseMove_MouseEventHandler(object sender, MouseEventArgs e)
        {
            switch (this.tbName)
            {
                case "EditTextBox":
                    // The pointer position is compared with this form's own Location and Size;
                    // inside that rectangle nothing happens.
                    if (e.X > this.Location.X && e.X < this.Location.X + this.Size.Width && e.Y > this.Location.Y && e.Y < (this.Location.Y + this.Size.Height))
                    {
                    }
                    else
                    {
                        // Outside it the form closes and three handlers are unhooked, so later
                        // editor mouse and document events no longer reach this form.
                        this.Close();
                        this.tb.MouseMove_MouseEventHandler -= new MouseEventHandler(this.EventEdit_MouseMove_MouseEventHandler);
                        this.tb.DocumentChangedEventHandler -= this.editTextBox_DocumentChangedEventHandler;
                        this.tb.MouseLeave -= new EventHandler(this.EventEditForm_MouseLeave);

                    }

                    break;
            }
        }

        private void editTextBox_DocumentChangedEventHandler(XZ.Edit.Interfaces.IEdit edit)
        {
            this.RefreshEventStr(edit);
        }
        private void EditTextBox_EnterEvent()
        {
            // The selected entry is read first, and its DrawingContent decides whether Enter does
            // nothing, inserts the entry or re-runs dot completion.
            CompletionData cmpdata = this.cw.SelectData;
            string str = this.cw.LvwCompletions.Text;
            switch (cmpdata.DrawingContent)
            {
                case "属性值":
                    return;
                // For this label the text shown in the list replaces the current word, then the
                // list closes.
                case "属性":

                    this.tb.ReplaceStr(str);
                    this.cw.Close();
                    break;
                // Any other label re-runs dot completion on the current line, but only when that
                // line's sequence reports a hit for the Font word type.
                default:
                    Point now = this.tb.CurrentPosition;
                    Point xyPoint = this.tb.PositionToXY(now);//位置 【参数3】
                    LineString ls = this.tb.LineSegment[xyPoint.Y];
                    XZ.Edit.Entity.ISequence sequence = this.tb.Document.SequenceList[xyPoint.Y];
                    if (sequence.HitType( XZ.Edit.Entity.EWordType.Font))
                    {
                        this.EditTip_Dot(ls, str, xyPoint.X);
                    }
                    break;
            }
        }

        private void RefreshEventStr(IEdit edit)
        {
            Point now = this.tb.CurrentPosition;
            Point xyPoint = this.tb.PositionToXY(now);//位置 【参数3】
            LineString ls = this.tb.LineSegment[xyPoint.Y];
        }

        private void EventEditForm_MouseLeave(object sender, EventArgs e)
        {
            switch (this.tbName)
            {
                case "EditTextBox":
                    // Leaving the editor works like moving outside the form: the form closes and
                    // the same three handlers are removed.
                    this.Close();
                    this.tb.MouseMove_MouseEventHandler -= new MouseEventHandler(this.EventEdit_MouseMove_MouseEventHandler);
                    this.tb.DocumentChangedEventHandler -= this.editTextBox_DocumentChangedEventHandler;
                    this.tb.MouseLeave -= new EventHandler(this.EventEditForm_MouseLeave);

                    break;
            }
        }

        private bool EditTip(char c, System.Drawing.Point charLocation, IEdit edit)
        {
            // The caret is turned into column X and line Y, and the whole line at Y is read, so
            // the checks below look at the line's full text, not just the typed character.
            Point now = this.tb.CurrentPosition;
            Point xyPoint = this.tb.PositionToXY(now);//位置
            LineString ls = this.tb.LineSegment[xyPoint.Y];
            string str = ls.ToString();
            // A line whose first character is an apostrophe switches completion off and returns
            // false. Every other path returns true.
            if (str[0].ToString().Equals("'"))
            {
                TipFlag = false;
                this.cw.Close();
                return false;
            }
            if (ls.Count == 2)//按下回车的情况 因为输入回车会有两个光标符
            {
                this.cw.Close();
            }
            else
            {
                // Both cases share one body, so the flag's value never changes which branch runs.
                switch (TipFlag)//弹出代码提示
                {
                    case true:
                    case false:
                        // Typing '.' rebuilds the list from the name before the first dot. Any
                        // other character closes the list only when the line holds no dot, so the
                        // list stays open while a dotted name is extended.
                        if (c.Equals('.'))//触发点符号时弹出代码提示
                        {
                            this.EditTip_Dot(ls, str, xyPoint.X);
                        }
                        else
                        {
                            int index = str.IndexOf(".");
                            if (index < 0)
                            {
                                this.cw.Close();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            return true;
        }

        private void EditTip_Dot(LineString lineString, string str, int currentIndex)
        {
            int indexForString = 0;
            // index is the first dot in the whole line, and firstDot the first dot at or before
            // the caret column. Only index decides between first-level and second-level entries.
            int index = str.IndexOf(".");
            // For the line "btn1.Text" with the caret anywhere after the dot, firstDot is 4, and
            // the text "btn1" is formatted and looked up as a control on the page.
            int firstDot = FindFirstDot(lineString, currentIndex);//找第一个点
            string w = CodeFormat.FormatEditCodeForDebug(lineString.ToString().Remove(firstDot));
            ControlBasic obj = curPage.GetObj(w);
            if (obj != null)//确保你的var 或者名称有字母 有字母就能确定匹配到属性中的list
            {
                // A first dot past column 0 gets second-level values. A line starting with a dot,
                // or having none, gets first-level properties stored in completionData while
                // nothing is shown.
                if (index > 0)
                {
                    // The group name is the part of w before its first '.' (all of w when it holds
                    // none), and the values of that group are offered.
                    this.completionData = GetControlProperty_LevelTwo(obj, w.Split('.')[0]);
                    // Each entry gets the text of w up to and including its first dot as a prefix.
                    // When w has no dot the prefix is empty and the entries stay as they are.
                    ScreenCompletionData(ref this.completionData, w);
                    // An empty result hides the list instead of showing an empty one.
                    if (this.completionData.Count == 0)
                    {
                        this.cw.Hide();
                    }
                    else
                    {
                        // A newline is appended to the line object before the glyph position is
                        // taken. The list then appears 18 pixels left of the caret glyph and one
                        // line height below it.
                        lineString.Append(System.Environment.NewLine);
                        Point glyphLeftTopPixel = this.tb.GetpointForGlyph(currentIndex, lineString.Count - 1);
                        this.cw.StrPosition = lineString.Count.ToString();
                        this.tb.Refresh();
                        this.cw.Show(this.tb, new Point(glyphLeftTopPixel.X - 18, glyphLeftTopPixel.Y + lineString.Height));
                    }
                }
                else
                {
                    this.completionData = GetControlProperty_LevelOne(obj);
                    this.cw.Hide();
                }

            }
            else
            {
                this.cw.Hide();
            }
            TipFlag = false;
        }

        /// <summary>
        /// 找到第一个点的位置
        /// </summary>
        /// <param name="lineString"></param>
        /// <param name="index">最后列的位置 从后面往前找 找第一个是'.'的位置索引</param>
        /// <returns></returns>
        private int FindFirstDot(LineString lineString, int index)
        {
            // Starts at 0, so a line with no dot up to index gives 0, and the caller's Remove(0)
            // then yields an empty name.
            int ret = 0;
            // Walking down to 0 and overwriting ret on each dot leaves the lowest dot position.
            // For "a.b.c" scanned from 4, ret becomes 3 and then 1. Only WChar elements are
            // tested.
            for (int i = index; i >= 0; i--)
            {
                if (lineString[i] is WChar)
                {
                    WChar wchar = (WChar)lineString[i];
                    if (wchar.Char == '.')
                    {
                        ret = i;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 用于第一层级的点符号 输入页面对象 属性列表
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        private List<CompletionData> GetControlProperty_LevelOne(ControlBasic obj)
        {
            List<CompletionData> ret = new List<CompletionData>();
            // Each attribute becomes one entry whose shown and inserted text are both its name,
            // tagged with its group and the owning object's name.
            foreach (var item in obj.ControlAttrList)
            {
                // Attributes that the object rates as VALIDITY.NULL are left out.
                VALIDITY v = obj.IsVailable(item);
                if (v == VALIDITY.NULL)
                {
                    continue;
                }
                ret.Add(new CompletionData(item.Text, item.Text, -1, -1, item.Group, null, obj.ObjName));
            }
            // Sorted by display text in descending order, so "Width", "Text" and "Color" appear in
            // that order.
            return ret.OrderByDescending(X => X.DisplayText).ToList();
        }
        /// <summary>
        /// 用于第二层级的点符号 输出属性列表
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        private List<CompletionData> GetControlProperty_LevelTwo(ControlBasic obj, string groupName)
        {
            List<CompletionData> ret = new List<CompletionData>();
            foreach (var item in obj.ControlAttrList)
            {
                // Only attributes whose group equals groupName contribute entries.
                if (item.Group.Equals(groupName))
                {
                    // A non-empty value list takes precedence: each allowed value becomes an entry
                    // owned by "object.attribute", for example "btn1.Visible".
                    if (item.ValueList != null && item.ValueList.Length > 0)
                    {
                        foreach (var k in item.ValueList)
                        {
                            VALIDITY v = obj.IsVailable(k);
                            if (v == VALIDITY.NULL)
                            {
                                continue;
                            }
                            ret.Add(new CompletionData(k, k, -1, -1, item.Group, null, obj.ObjName + '.' + item.Text));
                        }
                    }
                    else
                    {
                        // With no value list, only Bool attributes produce entries, the pair
                        // "false" and "true". Attributes of any other type add nothing.
                        if (item.ValueType == AttrType.Bool)
                        {
                            ret.Add(new CompletionData("false", "false", -1, -1, item.Group, null, obj.ObjName + '.' + item.Text));
                            ret.Add(new CompletionData("true", "true", -1, -1, item.Group, null, obj.ObjName + '.' + item.Text));
                        }
                    }
                }
            }
            // The descending sort puts "true" above "false".
            return ret.OrderByDescending(X => X.DisplayText).ToList();
        }
        /// <summary>
        /// 获取名称里的 属性字符串
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        private MatchCollection GetPropertyName(string name)
        {
            // A match needs at least two dots. The greedy leading part makes the two groups the
            // last two words, so "page.btn1.Text" yields "btn1" and "Text", while "btn1.Text"
            // gives no match.
            Regex re = new Regex(@".*\.(\w+)\.(\w+)");
            return re.Matches(name);
        }
        /// <summary>
        /// 输出完整限定名称的属性修饰列表
        /// </summary>
        /// <param name="lineString"></param>
        /// <param name="str"></param>
        /// <param name="currentIndex"></param>
        private void EditTip_DotAfter(LineString lineString, string str, int currentIndex)
        {
            //拿到前面一个点的编辑行号对应整体字符串的一个位置
            int pIndex = str.IndexOf(".");
            // Shown only when the first dot of str lies past column 0. Placed as in EditTip_Dot,
            // but without appending a newline first.
            if (pIndex > 0)
            {
                Point glyphLeftTopPixel = this.tb.GetpointForGlyph(currentIndex, lineString.Count - 1);
                this.cw.StrPosition = lineString.Count.ToString();
                this.tb.Refresh();
                this.cw.Show(this.tb, new Point(glyphLeftTopPixel.X - 18, glyphLeftTopPixel.Y + lineString.Height));
            }
            else
            {
                this.cw.Hide();
            }
        }
        /// <summary>
        /// 描绘数据源
        /// </summary>
        /// <param name="completions"></param>
        /// <param name="str"></param>
        private void ScreenCompletionData(ref List<CompletionData> completions, string str)
        {
            // Keeps str up to and including its first dot, so "btn1.Vis" gives "btn1." and an
            // entry "Visible" becomes "btn1.Visible". With no dot, IndexOf gives -1 and Remove(0)
            // leaves an empty prefix.
            string beforeStr = str.Remove(str.IndexOf('.') + 1);//参与截取的字符串
            foreach (var item in completions)
            {
                // Both the inserted and the shown text get the prefix, so passing the same entries
                // in twice would double it.
                item.NeedReplaceString = beforeStr + item.NeedReplaceString;
                item.DisplayText = beforeStr + item.DisplayText;
            }
        }
        #endregion

        #region 控件提示
        /// <summary>
        /// 对应控件视图颜色
        /// </summary>
        /// <param name="control"></param>
        /// <param name="str"></param>
        private void ToolTip(Control control, string str)
        {
            // The list is hidden and the control's cursor becomes a hand even when nothing ends up
            // highlighted.
            this.cw.Hide();
            XZ.Edit.Entity.WFontColor t = GetFontColor(str);
            control.Cursor = Cursors.Hand;
            // Highlighting happens only when GetFontColor returns a start above 0. A start of 0
            // leaves the anchors as they are.
            if (t.First > 0)
            {
                // Both anchors come from the document's first sequence only, spanning t.First to
                // t.Last.
                this.tb.AnchorBegin = this.tb.Document.SequenceList[0].GetCharBeginMovePointer(t.First, t.First);
                this.tb.AnchorEnd = this.tb.Document.SequenceList[0].GetCharEndMovePointer(t.First, t.Last);
                this.tb.AnchorEndChanged();
            }
        }
        private void HidToolTip()
        {
            // Both anchors go back to position 0,0 of the first sequence, undoing what ToolTip
            // set.
            this.tb.AnchorBegin = this.tb.Document.SequenceList[0].GetCharBeginMovePointer(0, 0);
            this.tb.AnchorEnd = this.tb.Document.SequenceList[0].GetCharEndMovePointer(0, 0);
            this.tb.AnchorEndChanged();
        }
        /// <summary>
        /// 获取字符串对应的字体颜色信息
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        private XZ.Edit.Entity.WFontColor GetFontColor(string w)
        {
            return null;
        }
        #endregion
        /// <summary>
        /// 界面编辑器修改触发
        /// </summary>
        /// <param name="str"></param>
        private void OnEmulatorPageChange(string str)
        {
            //刷新模拟器窗体
            if (!initFlag)
            {
                this.log.Log(Info.E_OK + ":" + "..请启动仿真器再操作..");
                return;
            }
            else
            {
                // The centre of the form's client area, mapped to screen and then into the picture
                // box's coordinates. With a 360 by 640 client area the form point is (180, 320)
                // before mapping.
                Point p = this.img_Emulator.PointToClient(this.PointToScreen(new Point(this.ClientSize.Width / 2, this.ClientSize.Height / 2)));
                // Bundles the current UI list, the triggering string, the picture box geometry and
                // the project's title text and icon path for RefreshUi. The value 1000 is passed
                // through as given.
                ManageEmulator.EmulatorParameter parameter = new ManageEmulator.EmulatorParameter(
                    this.curPage.curUIList, str,
                    1000, new Point(p.X, p.Y),
                    this.img_Emulator.Size,
                    this.img_Emulator.Location,
                    this.project.Info.UITitleText,
                    this.project.Info.HeadIconUrl);
                // RefreshUi runs before the image is fetched from MataFile, so the picture is
                // taken after the page has been refreshed.
                this.manageEmulator.RefreshUi(parameter);
                // A new Graphics for the picture box is made on each redraw. Image is set to null
                // before GetEmulatorImage assigns the picture built from MataFile.
                Graphics g = this.img_Emulator.CreateGraphics();
                this.img_Emulator.Image = null;
                this.img_Emulator.Image = g.GetEmulatorImage(
                    this.manageEmulator.MataFile.GetImg(),
                    p,
                    this.img_Emulator.Size,
                    this.img_Emulator.Location);
            }
        }
        #region 配置文件
        /// <summary>
        /// 读取配置文件
        /// </summary>
        private void ReadConfig()
        {
            // ReadEmulatorConfig may return null. A default EmulatorConfig is then kept, and only
            // the encoding combo is set below.
            this.emulatorConfig = this.project.ReadEmulatorConfig();
            if (emulatorConfig != null)
            {
                //通信串口
                if (ATKModel.ATKCom.GetComPortNames() != null && this.ftvspcPort.ComNameList.Length > 0)
                {
                    // A saved name missing from the list falls back to index 0, the first port.
                    int comIndex = 0;
                    for (int j = 0; j < this.cmb_Com.Items.Count; j++)
                    {
                        if (this.cmb_Com.Items[j].Equals(this.emulatorConfig.EmulatorComName))
                        {
                            comIndex = j;
                            break;
                        }
                    }
                    this.cmb_Com.SelectedIndex = comIndex;
                }

                //设备串口
                if (ATKModel.ATKCom.GetComPortNames() != null && ATKModel.ATKCom.GetComPortNames().Length > 0)
                {
                    // Same fallback for the device list: an unknown saved device port selects the
                    // first entry.
                    int devComIndex = 0;
                    for (int j = 0; j < this.cmb_DevComList.Items.Count; j++)
                    {
                        if (this.cmb_DevComList.Items[j].Equals(this.emulatorConfig.EmulatorDevComName))
                        {
                            devComIndex = j;
                            break;
                        }
                    }
                    this.cmb_DevComList.SelectedIndex = devComIndex;
                }

                //设备串口波特率
                int index = 0;
                // Items are the strings "9600" to "115200", and the saved baud string must equal
                // one exactly. "115200" selects index 4, and an unknown value selects "9600".
                for (int j = 0; j < this.cmb_Baudrate.Items.Count; j++)
                {
                    if (this.cmb_Baudrate.Items[j].Equals(this.emulatorConfig.EmulatorBaudrate))
                    {
                        index = j;
                        break;
                    }
                }
                this.cmb_Baudrate.SelectedIndex = index;
                //通信串口获取
                index = 0;
                // cmb_Com was filled from ComNameList in the same order, so an index found here
                // selects the same name in cmb_Com. This pass overwrites the selection made above.
                for (int j = 0; j < this.ftvspcPort.ComNameList.Length; j++)
                {
                    if (this.ftvspcPort.ComNameList[j].Equals(this.emulatorConfig.EmulatorComName))
                    {
                        index = j;
                        break;
                    }
                }
                this.cmb_Com.SelectedIndex = index;

                // The virtual-port list is rebuilt from the current link names each time the
                // settings are read.
                this.cmb_VspdList.Items.Clear();
                for (int i = 0; i < VSPCCom.GetLinkNameList().Count; i++)
                {
                    this.cmb_VspdList.Items.Add(VSPCCom.GetLinkNameList()[i]);
                }

                //收发数据全字符化
                this.cb_RecHex.Checked = this.emulatorConfig.IsReceHextring;
                this.cb_SendHex.Checked = this.emulatorConfig.IsSendHextring;
                this.cb_AutoFrameEnd.Checked = this.emulatorConfig.IsAutoFrameEnd;
                // The stored enum is used directly as a combo index, so its integer value must be
                // a valid position in cmb_EmulatorType's one-item list.
                this.cmb_EmulatorType.SelectedIndex = (int)this.emulatorConfig.emulatorType;
                this.cb_EnterCMD.Checked = this.emulatorConfig.EnterAddCMD;
            }
            else
            {
                this.emulatorConfig = new EmulatorConfig();
            }
            // Runs with or without saved settings. The project's UiEncode is used as an index into
            // GB2312, UTF-8 and ASCII, and a changed index raises
            // cmb_Dev_Encod_SelectedIndexChanged, which passes the encoding to the emulator.
            this.cmb_Dev_Encod.SelectedIndex = (int)this.project.Info.UiEncode;
        }
        /// <summary>
        /// 保存配置文件
        /// </summary>
        private void SaveConfig()
        {
            // Skips silently when the project or the settings object is missing, for example when
            // the form closes before ReadConfig has run.
            if (this.project != null && this.emulatorConfig != null)
            {
                // A combo without a selection saves an empty name.
                emulatorConfig.EmulatorBaudrate = Convert.ToString(this.cmb_Baudrate.SelectedItem);
                emulatorConfig.EmulatorComName = Convert.ToString(this.cmb_Com.SelectedItem);
                emulatorConfig.EmulatorDevComName = Convert.ToString(this.cmb_DevComList.SelectedItem);

                emulatorConfig.IsReceHextring = this.cb_RecHex.Checked;
                emulatorConfig.IsSendHextring = this.cb_SendHex.Checked;
                emulatorConfig.IsAutoFrameEnd = this.cb_AutoFrameEnd.Checked;
                emulatorConfig.EnterAddCMD = this.cb_EnterCMD.Checked;
                // The reverse of ReadConfig's index cast. A combo with no selection stores -1 as
                // the type.
                emulatorConfig.emulatorType = (EmulatorModelType)this.cmb_EmulatorType.SelectedIndex;
                this.emulatorConfig.Save(this.project.Info.ProjectPath);
            }
        }
        #endregion

        #region 仿真器初始化
        /// <summary>
        /// VSPC初始化
        /// </summary>
        private void InitftvspcPort()
        {
            // Seven port events are wired here. An exception while wiring is logged as a driver
            // problem, and the subscriptions after it are not made.
            try
            {
                // 端口打开时触发事件
                this.ftvspcPort.OnOpen += new FabulaTech.VSPC.FTVSPCPort.dOnOpenHandler(ftvspcPort_OnOpen);
                // 端口关闭时触发事件
                this.ftvspcPort.OnClose += new FabulaTech.VSPC.FTVSPCPort.dOnCloseHandler(ftvspcPort_OnClose);
                // 端口波特率改变时触发事件
                this.ftvspcPort.OnBaudRate += new FabulaTech.VSPC.FTVSPCPort.dOnBaudRateHandler(ftvspcPort_OnBaudRate);
                // 端口数据位改变时触发事件
                this.ftvspcPort.OnDataBits += new FabulaTech.VSPC.FTVSPCPort.dOnDataBitsHandler(ftvspcPort_OnDataBits);
                // 端口数据交验位改变时触发事件
                this.ftvspcPort.OnParity += new FabulaTech.VSPC.FTVSPCPort.dOnParityHandler(ftvspcPort_OnParity);
                // 端口停止位改变时触发事件
                this.ftvspcPort.OnStopBits += new FabulaTech.VSPC.FTVSPCPort.dOnStopBitsHandler(ftvspcPort_OnStopBits);
                // 端口接收数据时触发事件
                this.ftvspcPort.OnRxChar += new FabulaTech.VSPC.FTVSPCPort.dOnRxCharHander(ftvspcPort_OnRxChar);

            }
            catch (Exception ex)
            {
                this.log.Log(Info.E_Error + ": ftvspc串口仿真资源打开失败可能没有安装驱动...");
            }
        }

        #region 按钮操作
        /// <summary>
        /// 删除虚拟串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelVsdp_Click(object sender, EventArgs e)
        {
            // With an empty list the delete button is disabled instead of deleting anything;
            // btn_CreatVspd_Click enables it again.
            if (this.cmb_VspdList.Items.Count > 0)
            {
                // Deletes by the selected name, and a false result leaves the list as it was.
                if (VSPCCom.DeleteVSPD((string)this.cmb_VspdList.SelectedItem))
                {
                    VSPCCom.GetLinkNameList();
                    this.cmb_VspdList.Items.Clear();
                    // The list is refilled from fresh link names, and the first one is selected
                    // when any remain; otherwise the list stays empty.
                    if (VSPCCom.GetLinkNameList().Count > 0)
                    {
                        for (int i = 0; i < VSPCCom.GetLinkNameList().Count; i++)
                        {
                            this.cmb_VspdList.Items.Add(VSPCCom.GetLinkNameList()[i]);
                        }
                        this.cmb_VspdList.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                this.btn_DelVsdp.Enabled = false;
            }
        }
        #endregion

        #region 串口相关设置
        /// <summary>
        /// 打开或关闭端口时触发
        /// </summary>
        /// <param name="pid"></param>
        private void ftvspcPort_OnOpen(uint pid, string Path)
        {
            //获得数据 并且发送
            string[] vspcCom = VSPCCom.GetLinkNameList().ToArray();
            // Needs at least one link name and one port name. The port is opened between the first
            // link and the first ComNameList entry, using the line settings from the three helpers
            // below.
            if (vspcCom.Length > 0 && this.ftvspcPort.ComNameList.Length > 0)
            {
                this.log.Log(Info.E_OK + ":" + "开始打开?" + vspcCom[0] + "?串口通信...");
                try
                {
                    // An already open port is only logged, not reopened, so repeated open events
                    // leave it as it is.
                    if (!this.ftvspcPort.IsOpen())
                    {
                        this.ftvspcPort.Open(vspcCom[0], this.ftvspcPort.ComNameList[0],
                            0, GetBaudrate(), GetDataBits(), GetParity(), GetStopBits(),
                            100, 1000, 100, 1000);
                        this.log.Log(Info.E_OK + ":" + "VSPC通信已打开...");
                    }
                    else
                    {
                        this.log.Log(Info.E_OK + ":" + vspcCom[0] + "通道已经成功打开...");
                    }
                    this.log.Log(Info.E_OK + ":" + "模拟器通信单元已成功打开...");
                }
                catch
                {
                    this.log.Log(Info.E_OK + ":" + "模拟器通信单元已打开...");
                }
            }

        }
        /// <summary>
        /// The line settings of the virtual port: the chosen baud rate (the setting's when none is
        /// chosen), 8 data bits, no parity, one stop bit.
        /// </summary>
        private uint GetBaudrate()
        {
            // A selection such as "57600" becomes 57600. With no selection the saved baud string
            // is converted instead.
            return Convert.ToUInt32(this.cmb_Baudrate.SelectedItem ?? this.emulatorConfig.EmulatorBaudrate);
        }

        private FabulaTech.VSPC.FTVSPCDataBits GetDataBits()
        {
            return FabulaTech.VSPC.FTVSPCDataBits.Eight;
        }

        private FabulaTech.VSPC.FTVSPCParity GetParity()
        {
            return FabulaTech.VSPC.FTVSPCParity.None;
        }

        private FabulaTech.VSPC.FTVSPCStopBits GetStopBits()
        {
            return FabulaTech.VSPC.FTVSPCStopBits.One;
        }
        /// <summary>
        /// 端口关闭时触发
        /// </summary>
        private void ftvspcPort_OnClose()
        {

        }
        /// <summary>
        /// 端口波特率改变时触发
        /// </summary>
        /// <param name="Value"></param>
        private void ftvspcPort_OnBaudRate(uint Value)
        {
        }

        /// <summary>
        /// 端口数据位改变时触发
        /// </summary>
        /// <param name="Value"></param>
        private void ftvspcPort_OnDataBits(FabulaTech.VSPC.FTVSPCDataBits Value)
        {
        }
        /// <summary>
        /// 端口数据交验位改变时触发
        /// </summary>
        /// <param name="Value"></param>
        private void ftvspcPort_OnParity(FabulaTech.VSPC.FTVSPCParity Value)
        {
        }
        /// <summary>
        /// 端口停止位改变时触发
        /// </summary>
        /// <param name="Value"></param>
        private void ftvspcPort_OnStopBits(FabulaTech.VSPC.FTVSPCStopBits Value)
        {
        }
        /// <summary>
        /// 接收数据时触发
        /// </summary>
        private void ftvspcPort_OnRxChar()
        {
            // The buffer holds at most 1024 bytes and is trimmed to the count Read reports, so 5
            // waiting bytes give a 5-byte array.
            byte[] ret = new byte[1024];
            //查询数据长度
            int dataLength = this.ftvspcPort.InBufferCount();
            // An event with no bytes waiting does nothing.
            if (dataLength > 0)
            {
                dataLength = this.ftvspcPort.Read(ref ret, 0, dataLength);
                Array.Resize(ref ret, dataLength);
                this.log.Log(Info.E_OK + ":" + "接受到数据:" + ret.MyBitToHexStr(0, dataLength));
                // Data received on the port is written back out through the same port, and the
                // emulator takes it as coming from the debug tool.
                this.ftvspcSendData(ret);
                ((LoadDeveloper)this.manageEmulator.emulator_debug).DataRece_Com(ret);
            }
        }
        /// <summary>
        /// 通过仿真器系列串口发生数据
        /// </summary>
        /// <param name="buff"></param>
        private void ftvspcSendData(byte[] buff)
        {
            // An empty buffer is neither written nor logged. A failed write is logged as an error
            // and not rethrown.
            if (buff.Length > 0)
            {
                try
                {
                    this.ftvspcPort.Write(buff);
                    this.log.Log(Info.E_OK + ": VSPC-->成功向通道:" + cmb_Com.SelectedItem + "发送数据:" + buff.MyBitToHexStr());
                }
                catch
                {

                    this.log.Log(Info.E_Error + ": VSPC-->向通道" + cmb_Com.SelectedItem + "发送数据失败...");
                }
            }
        }
        #endregion


        /// <summary>
        /// 设备广播回调
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only device-change messages are inspected. base.WndProc runs for every message
            // afterwards, so normal window processing continues.
            switch (m.Msg)
            {
                case WM_DEVICE_CHANGE:
                    DEV_BROADCAST_PORT_Fixed dbf = new DEV_BROADCAST_PORT_Fixed();
                    // A zero LParam leaves dbf at its defaults, so its device type does not equal
                    // DBT_DEVTYP_PORT and an arrival adds nothing.
                    if (m.LParam != IntPtr.Zero)
                    {
                        dbf = (DEV_BROADCAST_PORT_Fixed)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_PORT_Fixed));
                    }
                    // The current system port names are the reference for both branches.
                    string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
                    switch (m.WParam.ToInt32())
                    {
                        case DBT_DEVICE_REMOVE_COMPLETE://设备移除
                            // Removal runs only when the system has fewer ports than the list. For
                            // list COM1, COM3, COM5 and system COM1, COM5, only COM3 is removed;
                            // walking backwards keeps unchecked items at their indices.
                            if (portNames.Length < this.cmb_DevComList.Items.Count)
                            {
                                //先删
                                for (int i = this.cmb_DevComList.Items.Count - 1; i >= 0; i--)
                                {
                                    bool listed = false;
                                    for (int j = 0; j < portNames.Length; j++)
                                    {
                                        if (this.cmb_DevComList.Items[i].Equals(portNames[j]))
                                        {
                                            listed = true;
                                            break;
                                        }
                                    }
                                    if (!listed)
                                    {
                                        DelCom((string)this.cmb_DevComList.Items[i]);
                                    }
                                }
                            }
                            // Each branch ends by selecting the first entry, so a plug or unplug
                            // replaces the current device port choice.
                            if (this.cmb_DevComList.Items.Count > 0)
                            {
                                this.cmb_DevComList.SelectedIndex = 0;
                            }
                            break;
                        case DBT_DEVICEARRIVAL://设备插入
                            if (dbf.dbcp_devicetype == DBT_DEVTYP_PORT)//判断端口是否相同
                            {
                                // For a port arrival, each system name not yet listed is added,
                                // but only when the system reports more ports than the combo
                                // holds.
                                if (portNames.Length > this.cmb_DevComList.Items.Count)
                                {
                                    //再添加新端口
                                    for (int i = 0; i < portNames.Length; i++)
                                    {
                                        bool listed = false;
                                        for (int j = 0; j < this.cmb_DevComList.Items.Count; j++)
                                        {
                                            if (this.cmb_DevComList.Items[j].Equals(portNames[i]))
                                            {
                                                listed = true;
                                                break;
                                            }
                                        }
                                        if (!listed)
                                        {
                                            AddCom(portNames[i]);
                                        }
                                    }
                                }
                            }
                            if (this.cmb_DevComList.Items.Count > 0)
                            {
                                this.cmb_DevComList.SelectedIndex = 0;
                            }
                            break;
                    }
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 删除连接名称
        /// </summary>
        /// <param name="portName"></param>
        private void DelCom(string portName)
        {
            // Every entry equal to portName is removed and a success line is logged for each
            // removal.
            for (int i = 0; i < this.cmb_DevComList.Items.Count; i++)
            {
                if (this.cmb_DevComList.Items[i].Equals(portName))
                {
                    this.cmb_DevComList.Items.RemoveAt(i);
                    this.log.Log(Info.E_OK + ":" + "端口" + portName + "删除成功");
                }
            }
        }
        /// <summary>
        /// 添加连接名称
        /// </summary>
        /// <param name="portName"></param>
        private void AddCom(string portName)
        {
            // An existing name returns early, so this method never adds a duplicate.
            for (int i = 0; i < this.cmb_DevComList.Items.Count; i++)
            {
                if (this.cmb_DevComList.Items[i].Equals(portName))
                {
                    return;
                }
            }
            this.cmb_DevComList.Items.Add(portName);
            this.log.Log(Info.E_OK + ":" + "端口" + portName + "添加成功");
        }

        #endregion

        /// <summary>
        /// The captions in the current language, once the settings changed it.
        /// </summary>
        public void ResetLanguage()
        {
            LanguageMgr.SetLanguageToForm(this);
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mainFrom"></param>
        /// <param name="log"></param>
        public FormEmulator(MainFrom mainFrom, IUpdateInfo log)
        {
            // Both flags start false, so page redraws are refused until bg_Task_DoWork finishes.
            this.initFlag = false;
            this.taskFlag = false;
            // The frame output and label refresh delegates are bound here, before InitEmulator
            // subscribes to frame events.
            this.outPutEmulatorFrame = this.OutPutEmulatorFrameEvent;
            this.emulatorDataAtLastDelegete = this.EmulatorDataAtLast;
            this.project = mainFrom.MProject;
            this.main = mainFrom;
            this.curPage = this.project.ProjectModel.CurUiList;
            this.log = log;
            this.frameFps = 0;
            this.manageEmulator = new ManageEmulator();

            // Fields are set before InitializeComponent. ReadConfig runs once the emulator has started
            // (bg_Task_RunWorkerCompleted), because it sets combo selections of its port names.
            this.InitializeComponent();
            this.Init();
            // InitEmulator reads cb_AutoFrameEnd and the four data labels, which exist only after
            // InitializeComponent.
            this.InitEmulator();
            this.log.Log(Info.E_OK + ":" + "仿真器加载完成...");
            // An unreadable system port list is only logged; the form still opens.
            if (ATKModel.ATKCom.GetComPortNames() == null)
            {
                this.log.Log(Info.E_Error + ":" + "设备串口名注册失败...");
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 重载字体设置属性
        /// </summary>
        public override Font Font
        {
            get
            {
                // Each read builds a new Font of a fixed family at the base size, so a family
                // assigned through the setter is not what the getter returns.
                return new Font("微软雅黑", base.Font.Size);
            }
            set
            {
                base.Font = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化公共参数
        /// </summary>
        private void Init()
        {
            // Every FileCloseEvent of the project editor redraws the emulator.
            // FormEmulator_FormClosed removes this subscription, so the two must stay paired.
            this.project.editTextBox.FileCloseEvent += this.OnEmulatorPageChange;
            this.outDebugInfoDelegate = this.OutDebugInfo;
        }

        /// <summary>
        /// 初始化帧数据模块
        /// </summary>
        private void InitEmulator()
        {
            // A fresh model is assigned to the manager before Init is called, with FrameEnd taken
            // from the check box's design-time state.
            this.emulatorDataModel = new EmulatorDataModel();
            this.emulatorDataModel.FrameEnd = this.cb_AutoFrameEnd.Checked;
            this.manageEmulator.Model = this.emulatorDataModel;
            this.manageEmulator.Init();
            // ReceDevFrame frames go to the queue drained by time_recData_Tick; ReceDevFrame2
            // frames go to a second queue.
            this.manageEmulator.ReceDevFrame += this.OnReceFrame;
            this.manageEmulator.ReceDevFrame2 += this.OnReceFrame2;

            // The four data labels start empty and hidden. OutPutEmulatorFrameEvent fills their
            // text, and EmulatorDataAtLast shows them.
            this.lab_Data_1.Text = "";
            this.lab_Data_2.Text = "";
            this.lab_Data_3.Text = "";
            this.lab_Data_4.Text = "";
            this.lab_Data_1.Visible = false;
            this.lab_Data_2.Visible = false;
            this.lab_Data_3.Visible = false;
            this.lab_Data_4.Visible = false;

            this.btn_EmulatorRTC.ToolTipText = "修改仿真器的时间为当前电脑时间...";
            this.btn_ReBootEmulator.ToolTipText = "重启仿真器...";
            this.toolTip_APITip.SetToolTip(this.lab_EmulatorState, "智能屏仿真器的电源状态...");
            this.toolTip_APITip.SetToolTip(this.lab_ClearEmulator, "清除仿真器的屏幕...");
            this.toolTip_APITip.SetToolTip(this.lab_ClearSendApi, "清除编辑框的内容...");
        }
        /// <summary>
        /// 测试代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Test_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 输出调试信息
        /// </summary>
        /// <param name="info"></param>
        private void OutDebugInfo(string info)
        {
            this.txb_Send.Text = info;
        }


        #endregion
        #region WIN 事件
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEmulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved only while the main form still has MDI children. The virtual port
            // is closed and VspdExit runs on every close.
            if (this.project != null && this.main.MdiChildren.Length > 0)
            {
                //保存配置信息
                this.SaveConfig();
            }
            //关闭虚拟串口
            this.ftvspcPort.Close();
            VSPCCom.VspdExit();
        }
        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEmulator_Load(object sender, EventArgs e)
        {
            // Port setup runs on the BackgroundWorker. Its completion handler then runs back on
            // the UI thread, where the combo boxes are filled.
            this.bg_Task.RunWorkerAsync();
        }

        /// <summary>
        /// The emulator has started: its port names and the system's fill the lists, the settings
        /// are read, received frames are shown and the page is drawn.
        /// </summary>
        private void bg_Task_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // cmb_Com takes the port names in ComNameList order, which ReadConfig relies on when
            // it maps a ComNameList index onto cmb_Com.
            this.cmb_Com.Items.AddRange(this.ftvspcPort.ComNameList);
            this.cmb_Com.SelectedIndex = 0;
            this.cmb_DevComList.Items.AddRange(ATKModel.ATKCom.GetComPortNames() ?? new string[0]);
            this.ReadConfig();
            // The receive timer starts only here, so frames queued earlier stay in the queue until
            // loading is done.
            this.time_recData.Start();
            // initFlag is already true at this point, so this first redraw goes through, with the
            // page path as its string.
            this.OnEmulatorPageChange(this.curPage.Path);
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEmulator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The editor subscription from Init is removed before the manager is disposed, so
            // later file closes no longer reach this form.
            this.project.editTextBox.FileCloseEvent -= this.OnEmulatorPageChange;
            this.manageEmulator.DisPose();
        }

        /// <summary>
        /// 检测到窗口的大小发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEmulator_SizeChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 启动按键刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Start_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms but only when timer_Start.Tag holds a string other than "BTN" or
            // "PAN"; a null Tag skips the whole body.
            if (this.timer_Start.Tag != null && !((string)this.timer_Start.Tag).Equals("BTN") && !((string)this.timer_Start.Tag).Equals("PAN"))
            {
                {
                    this.cb_EnterCMD.Width = this.Width;
                    // For a 360-pixel form the open/close button is 360/3 - 9 = 111 wide, the
                    // delete button ceil(111/3) = 37, the create button 111 - 37 = 74, and the
                    // icon is 37 by 37.
                    this.btn_OpenOrClose.Width = (this.Width / 3) - 9;
                    this.btn_DelVsdp.Width = (int)Math.Ceiling((double)((this.Width / 3) - 9) / 3f);
                    this.btn_CreatVspd.Width = (this.Width / 3) - 9 - this.btn_DelVsdp.Width;
                    int iW = (int)Math.Ceiling((double)((this.Width / 3) - 9) / 3f);
                    int iH = (int)Math.Ceiling((double)((this.Width / 3) - 9) / 3f);
                    // iW and iH are computed the same way, so taking the larger leaves both equal.
                    iW = iH = iW > iH ? iW : iH;
                    BitmapImage icon = ATKRes.LoadBitmap("HMI_MODEL");
                    this.btn_Operate_Menu.Image = icon.GetPhoto(iW, iH);
                    // Each pass resets the toggle state to 1, so the next click on btn_OpenOrClose
                    // expands the panels.
                    this.btn_OpenOrClose.Tag = 1;
                    this.panel_Bottom.Size = new Size(this.Width, iW);
                    // At width 360 the send button is 82 wide, each data label 80, and both debug
                    // panels 93 high.
                    this.btn_SendData.Width = (this.Width / 5) + 10;
                    this.lab_Data_1.Width = this.lab_Data_2.Width = this.lab_Data_3.Width = this.lab_Data_4.Width = (this.Width / 4) - 10;
                    this.panel_emulatorDebug.Size = new Size(this.Width, (this.Width / 5) + 21);

                    this.panel_HmiDevDebug.Size = new Size(this.Width, (this.Width / 5) + 21);

                }
                // Syncs the device list with the system names. Stale names are removed walking
                // backwards, so RemoveAt skips nothing, and missing names are then appended at the
                // end.
                if (ATKModel.ATKCom.GetComPortNames() != null && ATKModel.ATKCom.GetComPortNames().Length > 0)
                {
                    for (int k = this.cmb_DevComList.Items.Count - 1; k >= 0; k--)
                    {
                        string name = (string)this.cmb_DevComList.Items[k];
                        bool exists = false;
                        for (int i = 0; i < ATKModel.ATKCom.GetComPortNames().Length; i++)
                        {
                            if (name.Equals(ATKModel.ATKCom.GetComPortNames()[i]))
                            {
                                exists = true;
                                break;
                            }
                        }
                        if (!exists)
                        {
                            this.cmb_DevComList.Items.RemoveAt(k);
                        }
                    }
                    for (int i = 0; i < ATKModel.ATKCom.GetComPortNames().Length; i++)
                    {
                        bool isHave = false;
                        for (int j = 0; j < this.cmb_DevComList.Items.Count; j++)
                        {
                            if (this.cmb_DevComList.Items[j].Equals(ATKModel.ATKCom.GetComPortNames()[i]))
                            {
                                isHave = true;
                                break;
                            }
                        }
                        if (!isHave)
                        {
                            this.cmb_DevComList.Items.Add(ATKModel.ATKCom.GetComPortNames()[i]);
                        }
                    }
                    //查询是否存在
                }
            }
        }
        /// <summary>
        /// 初始化窗口尺寸
        /// </summary>
        /// <param name="height"></param>
        private void InitFormSize(int height)
        {

            // With 37 * 3 the port panel is 111 high. The open/close button takes a third of its
            // width at the same height, and each VSPC button takes half the virtual-port combo
            // width less 9, by half of height.
            this.panel_Com.Size = new Size(this.Width, 37 * 3);


            this.btn_OpenOrClose.Width = this.panel_Com.Width / 3;
            this.btn_OpenOrClose.Height = 37 * 3;

            this.btn_DelVsdp.Size = new Size(this.cmb_VspdList.Width / 2 - 9, height / 2);
            this.btn_CreatVspd.Size = new Size(this.cmb_VspdList.Width / 2 - 9, height / 2);

            this.menu_Operatr.Size = new System.Drawing.Size(61, 4);

        }
        /// <summary>
        /// 显示子窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bg_Task_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.project != null)
            {
                // The port object and its event handlers are created on the worker thread, before
                // the flags are set.
                this.ftvspcPort = new FabulaTech.VSPC.FTVSPCPort();
                this.InitftvspcPort();
                // The DefineType frame structure is registered with the emulator before initFlag
                // turns true, so it is in place before the first redraw.
                var frameStruct = EmulatorProtocol.GetEmulatorProtoclFrameStruct(EmulatorModelType.DefineType);
                this.manageEmulator.AddSupport(frameStruct);
                this.taskFlag = true;
                this.initFlag = true;
            }
            else
            {
                MessageBox.Show("项目不存在...");
            }
        }
        /// <summary>
        /// 仿真窗体调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pan_emulator_SizeChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 清屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lab_ClearEmulator_Click(object sender, EventArgs e)
        {
            // Clears both the image stored by the emulator and the one shown in the picture box.
            this.manageEmulator.MataFile.ClearImg();
            this.img_Emulator.Image = null;
        }
        /// <summary>
        /// 仿真器帧协议收到数据
        /// </summary>
        /// <param name="frame"></param>
        internal void OnReceFrame(EmulatorFrame frame)
        {
            this.log.Log(Info.E_OK + ":" + "仿真器:[接收]" + frame.ToHexString());
            // Frames are queued only while the main form has MDI children. Otherwise the model's
            // RAM is cleared and the frame is not kept.
            if (this.main.MdiChildren.Length > 0)
            {
                // Every reader of frameQueue must take the same SyncRoot lock, because frames are
                // queued from here while other code may dequeue.
                lock (((ICollection)frameQueue).SyncRoot)
                {
                    frameQueue.Enqueue(new object[] { frame });
                }
            }
            else
            {
                this.emulatorDataModel.ClearRam();
            }
            ++this.frameFps;
        }
        internal void OnReceFrame2(EmulatorFrame frame)
        {
            this.log.Log(Info.E_OK + ":" + "HMI发生仿真器:[接收]" + frame.ToHexString());
            // Uses the same locking rule as frameQueue: any reader of frameQueue2 must lock its
            // SyncRoot.
            lock (((ICollection)frameQueue2).SyncRoot)
            {
                frameQueue2.Enqueue(new object[] { frame });
            }
        }
        private void OutPutEmulatorFrameEvent(EmulatorFrame frame)
        {
            // Recreated when missing, so the assignments below always have a model.
            if (this.emulatorDataModel == null)
            {
                this.emulatorDataModel = new EmulatorDataModel();
            }
            // Stays empty except for ALL frames, so only those add lines to lb_EmulatorData.
            string[] str = new string[0];
            //根据CPU解析显示
            switch (frame.FrameModular)
            {
                // A WIN frame fills Rom with its own hex text and Ram from the emulator. A CPU
                // frame does the reverse.
                case EmulatorFrameModular.WIN:
                    this.emulatorDataModel.Rom = frame.ToHexString();
                    this.emulatorDataModel.Ram = this.manageEmulator.GetEmulatorRAM();
                    this.emulatorDataModel.AddApiRec(frame.ToHexString());
                    this.emulatorDataModel.RecHexString = "[RX]:" + frame.ToHexString();
                    break;
                case EmulatorFrameModular.CPU:
                    this.emulatorDataModel.Rom = this.manageEmulator.GetEmulatorROM();
                    this.emulatorDataModel.Ram = frame.ToHexString();
                    this.emulatorDataModel.AddApiRec(frame.ToHexString());
                    this.emulatorDataModel.RecHexString = "[RX]:" + frame.ToHexString();
                    break;
                // ALL frames split their hex text on '|' for the list, and set Rom and Ram both to
                // the dash-separated hex of the raw buffer, for example "01-A2-FF" for bytes 01,
                // A2 and FF.
                case EmulatorFrameModular.ALL:
                    str = frame.ToHexString().Split('|');
                    this.emulatorDataModel.Rom = BitConverter.ToString(frame.GetFrame().FrameBuffer);
                    this.emulatorDataModel.Ram = BitConverter.ToString(frame.GetFrame().FrameBuffer);
                    this.emulatorDataModel.AddApiRec(frame.ToHexString());
                    this.emulatorDataModel.RecHexString = "[RX]:" + frame.ToHexString();
                    break;
            }
            //更新按键提示
            this.panel_Bottom.Enabled = true;
            // Only the first byte of the reversed buffer drives the labels. At 0xFF label 1 is
            // cleared and hidden; otherwise JudgeBit at positions 0 and 1 sets its selected and
            // visible state. Positions 2 to 4 always set labels 2 to 4.
            if (ZenneTroEncode.ReverseBytes(frame.GetFrame().FrameBuffer)[0] == 0xFF)
            {
                this.emulatorDataModel.LabSelectd1 = false;
                this.emulatorDataModel.LabVisibled1 = false;
            }
            else
            {
                this.emulatorDataModel.LabSelectd1 = this.emulatorDataModel.JudgeBit(ZenneTroEncode.ReverseBytes(frame.GetFrame().FrameBuffer)[0], 0);
                this.emulatorDataModel.LabVisibled1 = this.emulatorDataModel.JudgeBit(ZenneTroEncode.ReverseBytes(frame.GetFrame().FrameBuffer)[0], 1);
            }
            this.emulatorDataModel.LabSelectd2 = this.emulatorDataModel.JudgeBit(ZenneTroEncode.ReverseBytes(frame.GetFrame().FrameBuffer)[0], 2);
            this.emulatorDataModel.LabSelectd3 = this.emulatorDataModel.JudgeBit(ZenneTroEncode.ReverseBytes(frame.GetFrame().FrameBuffer)[0], 3);
            this.emulatorDataModel.LabSelectd4 = this.emulatorDataModel.JudgeBit(ZenneTroEncode.ReverseBytes(frame.GetFrame().FrameBuffer)[0], 4);

            lab_Data_1.Text = emulatorDataModel.LabText1;
            lab_Data_2.Text = emulatorDataModel.LabText2;
            lab_Data_3.Text = emulatorDataModel.LabText3;
            lab_Data_4.Text = emulatorDataModel.LabText4;

            // Applies label 1's visibility from the model and shows labels 2 to 4.
            this.EmulatorDataAtLast();

            try
            {
                // The newest [RX] line goes above the send box's earlier text, and the caret moves
                // to the start.
                this.txb_Send.Text = this.emulatorDataModel.RecHexString + "\r\n" + this.txb_Send.Text;
                this.txb_Send.SelectionStart = 0;
                for (int i = 0; i < str.Length; i++)
                {
                    // Each '|' piece is converted with MyHexToBit and expanded by GetInsString
                    // according to the receive-hex box. Null results are skipped.
                    str[i] = str[i].MyHexToBit();
                    string[] s = this.emulatorDataModel.GetInsString(str[i], this.cb_RecHex.Checked);
                    for (int j = 0; j < s.Length; j++)
                    {
                        if (s[j] != null)
                        {
                            this.lb_EmulatorData.Items.Add(s[j]);
                        }
                    }
                }
                // Past 500 entries the whole list is emptied rather than trimmed.
                if (this.lb_EmulatorData.Items.Count > 500)
                {
                    this.lb_EmulatorData.Items.Clear();
                }
            }
            catch (Exception ex)
            {
            }
            // The newest line is scrolled into view without selecting it: a selection sends that
            // line to the host.
            this.lb_EmulatorData.TopIndex = this.lb_EmulatorData.Items.Count - 1;
        }

        #region 各种按键事件
        /// <summary>
        /// 发送数据回车处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txb_Send_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车发送信息
            if (e.KeyChar == '\r')
            {
                // Enter sends the box's content, and Handled keeps the carriage return from being
                // typed into the multiline box.
                this.btn_SendData_Click(null, null);
                e.Handled = true;
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SendData_Click(object sender, EventArgs e)
        {
            // Nothing is built unless the virtual port is open; otherwise an error box is shown.
            if (ftvspcPort.IsOpen())
            {
                EmulatorHMIEncode frame;
                // Text mode: the typed text is encoded into a fixed template frame, and the box
                // then shows that frame's hex.
                if (!this.cb_SendHex.Checked)
                {
                    frame = new EmulatorHMIEncode("00|13|00|00|00|00|00|00|00|00|00|00|00|00|00|00");
                    frame.HMIStringEncode(this.txb_Send.Text);
                    this.log.Log(Info.E_OK + ":" + "ASCII编码:" + this.txb_Send.Text + ",结果:" + frame.GetFrame().ToHexString());
                    this.txb_Send.Text = frame.GetFrame().ToHexString();
                }
                else
                {
                    // Hex mode: the box must hold '|'-separated bytes such as "AA|01|FF", which
                    // split into three strings for GetStringByteArray.
                    string[] s = this.txb_Send.Text.Split('|');
                    byte[] buff = ZenneTroEncode.GetStringByteArray(s);
                    frame = new EmulatorHMIEncode(buff);
                }
                this.txb_Send.Text = "[送]:" + frame.GetFrame().ToHexString();
                // The frame goes through CheckEmulatorFrame before it is written.
                this.ftvspcSendData(this.manageEmulator.CheckEmulatorFrame(frame.GetFrame().FrameBuffer));
            }
            else
            {
                MessageBox.Show(Info.E_Error + ":" + "模拟屏通信通道未能正常打开,请检查设置...");
            }

        }
        private void lb_EmulatorData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ftvspcPort.IsOpen())
            {
                // Clearing the selection at the end re-enters this handler with no selected item,
                // and with the port open this null check keeps that pass from sending.
                string str = (string)this.lb_EmulatorData.SelectedItem;
                if (str != null)
                {
                    EmulatorHMIEncode frame;
                    if (!this.cb_SendHex.Checked)
                    {
                        frame = new EmulatorHMIEncode("00|13|00|00|00|00|00|00|00|00|00|00|00|00|00|00");
                        // The selected line is mapped back through MyGetEmulatorApi and built as
                        // in btn_SendData_Click, by text or hex depending on cb_SendHex.
                        frame.HMIStringEncode(this.emulatorDataModel.MyGetEmulatorApi(str));
                    }
                    else
                    {
                        string[] s = this.emulatorDataModel.MyGetEmulatorApi(str).Split('|');
                        byte[] buff = ZenneTroEncode.GetStringByteArray(s);
                        frame = new EmulatorHMIEncode(buff);
                    }
                    this.txb_Send.Text = "[送]:" + frame.GetFrame().ToHexString();
                    this.ftvspcSendData(this.manageEmulator.CheckEmulatorFrame(frame.GetFrame().FrameBuffer));
                }
            }
            else
            {
                MessageBox.Show(Info.E_Error + ":" + "模拟屏通信通道未能正常打开,请检查设置...");
            }
            this.lb_EmulatorData.SelectedIndex = -1;
        }
        /// <summary>
        /// 发送选中状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_SendHex_CheckedChanged(object sender, EventArgs e)
        {
            // List lines are turned into frames in the current send format when picked, so a
            // format switch empties both the list and the model's API record.
            this.lb_EmulatorData.Items.Clear();
            this.emulatorDataModel.EmulatorApiRecClean();
        }
        /// <summary>
        /// 接收选中改变清空仿真器数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_RecHex_CheckedChanged(object sender, EventArgs e)
        {
            //清除数据
            this.lb_EmulatorData.Items.Clear();
            // A receive-format switch resets the list, the model, the last RX text, the send box
            // and the emulator's stored image together.
            emulatorDataModel.Clear();
            this.emulatorDataModel.RecHexString = "";
            this.txb_Send.Text = "";
            //清屏
            this.manageEmulator.MataFile.ClearImg();
        }
        /// <summary>
        /// API激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_EnterCMD_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 发送数据改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txb_Send_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 输入格式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_DataSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Redraws with a fixed marker string instead of a page path; while initFlag is false
            // this only logs.
            this.OnEmulatorPageChange("EmulatorPageChange");
        }
        #endregion

        #region 右侧各种栏操作
        /// <summary>
        /// 创建虚拟串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CreatVspd_Click(object sender, EventArgs e)
        {
            // Any existing VSPC session is closed and the list emptied before a new one is created
            // over the first port name with the supported baud rates.
            if (VSPCCom.VspdExit())
            {
                this.cmb_VspdList.Items.Clear();
                this.log.Log(Info.E_OK + ":" + "虚拟串口通信..退出成功...");
            }
            if (VSPCCom.CreateVspd(this.ftvspcPort.ComNameList[0], this.ftvspcPort.BaudRateList))
            {
                // The channel from SelectVSPCCod is logged plus one, so 0 appears as channel 1.
                this.log.Log(Info.E_OK + ":" + "虚拟串口通信成功初始化...通道" + (VSPCCom.SelectVSPCCod() + 1) + ":" +
                    this.ftvspcPort.ComNameList[0] + "与虚拟资源通信准备工作完成...");
            }
            // The list is refilled and the delete button enabled whether or not creation reported
            // success.
            for (int i = 0; i < VSPCCom.GetLinkNameList().Count; i++)
            {
                this.cmb_VspdList.Items.Add(VSPCCom.GetLinkNameList()[i]);
            }
            this.btn_DelVsdp.Enabled = true;
            this.cmb_VspdList.SelectedIndex = 0;
        }
        private void btn_OpenOrClose_Click(object sender, EventArgs e)
        {
            // Tag 1 means collapsed, and a click expands; Tag 2 means expanded, and a click
            // collapses; a null Tag always expands.
            if (this.btn_OpenOrClose.Tag != null)
            {
                if ((int)this.btn_OpenOrClose.Tag == 1)
                {
                    this.panel_Com.Visible = true;
                    this.panel_emulatorDebug.Visible = true;
                    this.panel_HmiDevDebug.Visible = true;

                    this.btn_OpenOrClose.Tag = 2;
                    this.btn_OpenOrClose.Text = "收起 ∧";
                    this.panel_Bottom.Size = new Size(this.Width,
                        this.panel_Bottom.Height);

                    // Growing and then shrinking the width by 20 raises two size changes and
                    // leaves the width as it was.
                    this.Width = this.Width + 20;
                    this.Width = this.Width - 20;
                }
                else if ((int)this.btn_OpenOrClose.Tag == 2)
                {
                    this.panel_Com.Visible = false;
                    this.panel_emulatorDebug.Visible = false;
                    this.panel_HmiDevDebug.Visible = false;
                    this.btn_OpenOrClose.Tag = 1;
                    this.btn_OpenOrClose.Text = "展开 ∨";
                    // Collapsing also re-docks the bottom panel to the bottom edge.
                    this.panel_Bottom.Dock = DockStyle.Bottom;
                    this.panel_Bottom.Location = new Point(0,
                        this.btn_OpenOrClose.Height + this.btn_Operate_Menu.Height);
                    this.panel_Bottom.Size = new Size(this.Width,
                        this.panel_Bottom.Height);
                    this.Width = this.Width + 20;
                    this.Width = this.Width - 20;
                }
            }
            else
            {
                this.panel_Com.Visible = true;
                this.panel_emulatorDebug.Visible = true;
                this.panel_HmiDevDebug.Visible = true;
                this.btn_OpenOrClose.Tag = 2;
                this.btn_OpenOrClose.Text = "收起 ∧";
            }
        }
        /// <summary>
        /// 串口连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ConnDev_Click(object sender, EventArgs e)
        {
            // The chosen port and baud rate are stored before the worker starts. With no baud
            // selection Convert.ToInt32 gives 0.
            DeviceManage._Model.PortName = (string)this.cmb_DevComList.SelectedItem;
            DeviceManage._Model.BaudRate = Convert.ToInt32(this.cmb_Baudrate.SelectedItem);
            // A click while a connection attempt is still running is ignored, since RunWorkerAsync
            // on a busy worker throws.
            if (!this.bg_ConnHMIDev.IsBusy)
            {
                this.bg_ConnHMIDev.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 仿真器和智能屏类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_EmulatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //获取 
            var frameStruct = EmulatorProtocol.GetEmulatorProtoclFrameStruct(EmulatorModelType.DefineType);
            // The selection is not read; the DefineType structure is registered again on every
            // change.
            this.manageEmulator.AddSupport(frameStruct);
        }
        /// <summary>
        /// 智能屏编码格式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_Dev_Encod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast straight to EncodeType for both the manager and EmulatorFrame's
            // static setting, so the enum order must match GB2312, UTF-8 and ASCII as listed.
            this.manageEmulator.encodeType = EmulatorFrame.encodeType = (EncodeType)this.cmb_Dev_Encod.SelectedIndex;
        }
        private void bg_ConnHMIDev_DoWork(object sender, DoWorkEventArgs e)
        {
            // ConnDev runs off the UI thread, and its bool result is read back in the completion
            // handler.
            e.Result = this.manageEmulator.ConnDev();
        }

        private void bg_ConnHMIDev_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shows the port name only when ConnDev succeeded and a port had been chosen.
            this.lab_HMIDev.Text = (bool)e.Result && DeviceManage._Model.PortName != null ? DeviceManage._Model.PortName : "设备未连接";
        }
        private void cb_AutoFrameEnd_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the model's FrameEnd in step with the check box after start-up.
            this.emulatorDataModel.FrameEnd = this.cb_AutoFrameEnd.Checked;
        }
        #endregion

        #region 其它事件
        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void timer_Test_Tick(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 接收数据定时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void time_recData_Tick(object sender, EventArgs e)
        {
            // Drains every queued frame in one tick under the same lock that OnReceFrame takes, so
            // producers wait while frames are being shown.
            lock (((ICollection)frameQueue).SyncRoot)
            {
                while (frameQueue.Count > 0)
                {
                    this.outPutEmulatorFrame((EmulatorFrame)((object[])frameQueue.Dequeue())[0]);
                }
            }
        }

        /// <summary>
        /// 刷新最新的仿真器数据
        /// </summary>
        private void EmulatorDataAtLast()
        {
            this.lab_Data_1.Visible = this.emulatorDataModel.LabVisibled1;
            this.lab_Data_2.Visible = this.lab_Data_3.Visible = this.lab_Data_4.Visible = true;
        }

        /// <summary>
        /// 按键标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lab_Data_1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void Lab_Data_Click(LinkLabel lab)
        {
        }

        private void Lab_Data_Click_True(LinkLabel lab)
        {
        }

        private void Lab_Data_Click_False(LinkLabel lab)
        {
        }

        /// <summary>
        /// 操作菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Operate_Menu_Click(object sender, EventArgs e)
        {
            // Opens the operation menu at the button's top-left corner, growing up and to the
            // right.
            this.menu_Operatr.Show(this.btn_Operate_Menu, new Point(0, 0), ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// 同步仿真器时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_EmulatorRTC_Click(object sender, EventArgs e)
        {
            this.manageEmulator.UpdateRTC();
        }

        /// <summary>
        /// 重启仿真器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ReBootEmulator_Click(object sender, EventArgs e)
        {
            this.manageEmulator.ReBoot();
        }

        private void btn_OpenOrClose_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btn_OpenOrClose_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btn_SendData_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btn_SendData_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 清除发送编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lab_ClearSendApi_Click(object sender, EventArgs e)
        {
            // Clears like a send-format switch, but leaves the stored emulator image alone.
            this.lb_EmulatorData.Items.Clear();
            this.emulatorDataModel.EmulatorApiRecClean();
        }

        private void img_Emulator_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Timers, the tool tip and the context menu are created with this container, so Dispose
        /// releases them along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer_Start;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_CreatVspd;
        private System.Windows.Forms.Button btn_DelVsdp;
        private System.Windows.Forms.TextBox txb_Send;
        private System.Windows.Forms.CheckBox cb_SendHex;
        private System.Windows.Forms.Panel panel_VSPCCOM;
        private System.Windows.Forms.Button btn_SendData;
        private System.Windows.Forms.Label lab_EmulatorData;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker bg_Task;
        private System.Windows.Forms.Panel pan_emulator;
        private System.Windows.Forms.Label lab_ClearEmulator;
        private System.Windows.Forms.Label lab_EmulatorState;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_OpenOrClose;
        private System.Windows.Forms.CheckBox cb_EnterCMD;
        private System.Windows.Forms.Panel panel_Com;
        private System.Windows.Forms.ListBox lb_EmulatorData;
        private System.Windows.Forms.Panel panel_emulatorDebug;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_ConnDev;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel_HmiDevDebug;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel_EmulatorType;
        private System.Windows.Forms.Label lab_HMIDev;
        private System.ComponentModel.BackgroundWorker bg_ConnHMIDev;
        private System.Windows.Forms.CheckBox cb_AutoFrameEnd;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.PictureBox img_Emulator;
        private System.Windows.Forms.Timer timer_Test;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Timer time_recData;
        private System.Windows.Forms.CheckBox cb_RecHex;
        private HMI.MyControl.MyComboBoxControl.MyDefComboBox cmb_EmulatorType;
        private HMI.MyControl.MyComboBoxControl.MyDefComboBox cmb_DataSourceType;
        private HMI.MyControl.MyComboBoxControl.MyDefComboBox cmb_VspdList;
        private HMI.MyControl.MyComboBoxControl.MyDefComboBox cmb_Com;
        private HMI.MyControl.MyComboBoxControl.MyDefComboBox cmb_Baudrate;
        private HMI.MyControl.MyComboBoxControl.MyDefComboBox cmb_DevComList;
        private System.Windows.Forms.LinkLabel lab_Data_1;
        private System.Windows.Forms.LinkLabel lab_Data_4;
        private System.Windows.Forms.LinkLabel lab_Data_3;
        private System.Windows.Forms.LinkLabel lab_Data_2;
        private System.Windows.Forms.Button btn_Operate_Menu;
        private System.Windows.Forms.ContextMenuStrip menu_Operatr;
        private System.Windows.Forms.ToolStripMenuItem btn_EmulatorRTC;
        private System.Windows.Forms.ToolStripMenuItem btn_ReBootEmulator;
        private System.Windows.Forms.Panel panel_BottonLeft;
        private System.Windows.Forms.Panel panel_BottomRight;
        private HMI.MyControl.MyComboBoxControl.MyDefComboBox cmb_Dev_Encod;
        private System.Windows.Forms.ToolTip toolTip_APITip;
        private System.Windows.Forms.Label lab_ClearSendApi;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last one added back to the first, so panel_Com
        /// sits on top, followed by btn_OpenOrClose and the emulator-debug and device panels.
        /// panel_Bottom sits at the bottom and pan_emulator fills the rest. The three panels under
        /// the toggle start hidden, timer_Start runs from creation, and time_recData waits for
        /// loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_Start = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btn_CreatVspd = new System.Windows.Forms.Button();
            this.btn_DelVsdp = new System.Windows.Forms.Button();
            this.txb_Send = new System.Windows.Forms.TextBox();
            this.cb_SendHex = new System.Windows.Forms.CheckBox();
            this.panel_VSPCCOM = new System.Windows.Forms.Panel();
            this.btn_SendData = new System.Windows.Forms.Button();
            this.lab_EmulatorData = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bg_Task = new System.ComponentModel.BackgroundWorker();
            this.pan_emulator = new System.Windows.Forms.Panel();
            this.img_Emulator = new System.Windows.Forms.PictureBox();
            this.lab_ClearEmulator = new System.Windows.Forms.Label();
            this.lab_EmulatorState = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_OpenOrClose = new System.Windows.Forms.Button();
            this.cb_EnterCMD = new System.Windows.Forms.CheckBox();
            this.panel_Com = new System.Windows.Forms.Panel();
            this.lb_EmulatorData = new System.Windows.Forms.ListBox();
            this.panel_emulatorDebug = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_ConnDev = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panel_HmiDevDebug = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel_EmulatorType = new System.Windows.Forms.Panel();
            this.lab_HMIDev = new System.Windows.Forms.Label();
            this.bg_ConnHMIDev = new System.ComponentModel.BackgroundWorker();
            this.cb_AutoFrameEnd = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.timer_Test = new System.Windows.Forms.Timer(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.time_recData = new System.Windows.Forms.Timer(this.components);
            this.cb_RecHex = new System.Windows.Forms.CheckBox();
            this.cmb_EmulatorType = new HMI.MyControl.MyComboBoxControl.MyDefComboBox();
            this.cmb_DataSourceType = new HMI.MyControl.MyComboBoxControl.MyDefComboBox();
            this.cmb_VspdList = new HMI.MyControl.MyComboBoxControl.MyDefComboBox();
            this.cmb_Com = new HMI.MyControl.MyComboBoxControl.MyDefComboBox();
            this.cmb_Baudrate = new HMI.MyControl.MyComboBoxControl.MyDefComboBox();
            this.cmb_DevComList = new HMI.MyControl.MyComboBoxControl.MyDefComboBox();
            this.lab_Data_1 = new System.Windows.Forms.LinkLabel();
            this.lab_Data_2 = new System.Windows.Forms.LinkLabel();
            this.lab_Data_3 = new System.Windows.Forms.LinkLabel();
            this.lab_Data_4 = new System.Windows.Forms.LinkLabel();
            this.btn_Operate_Menu = new System.Windows.Forms.Button();
            this.menu_Operatr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_EmulatorRTC = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_ReBootEmulator = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_BottonLeft = new System.Windows.Forms.Panel();
            this.panel_BottomRight = new System.Windows.Forms.Panel();
            this.cmb_Dev_Encod = new HMI.MyControl.MyComboBoxControl.MyDefComboBox();
            this.toolTip_APITip = new System.Windows.Forms.ToolTip(this.components);
            this.lab_ClearSendApi = new System.Windows.Forms.Label();
            this.pan_emulator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_Emulator)).BeginInit();
            this.panel_Com.SuspendLayout();
            this.panel_VSPCCOM.SuspendLayout();
            this.panel_EmulatorType.SuspendLayout();
            this.panel_emulatorDebug.SuspendLayout();
            this.panel_HmiDevDebug.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottonLeft.SuspendLayout();
            this.panel_BottomRight.SuspendLayout();
            this.menu_Operatr.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer_Start
            // 
            this.timer_Start.Enabled = true;
            this.timer_Start.Interval = 500;
            this.timer_Start.Tick += new System.EventHandler(this.timer_Start_Tick);
            // 
            // bg_Task
            // 
            this.bg_Task.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_Task_DoWork);
            this.bg_Task.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_Task_RunWorkerCompleted);
            // 
            // bg_ConnHMIDev
            // 
            this.bg_ConnHMIDev.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_ConnHMIDev_DoWork);
            this.bg_ConnHMIDev.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_ConnHMIDev_RunWorkerCompleted);
            // 
            // timer_Test
            // 
            this.timer_Test.Interval = 1000;
            this.timer_Test.Tick += new System.EventHandler(this.timer_Test_Tick);
            // 
            // time_recData
            // 
            this.time_recData.Interval = 10;
            this.time_recData.Tick += new System.EventHandler(this.time_recData_Tick);
            // 
            // panel_VSPCCOM
            // 
            this.panel_VSPCCOM.Controls.Add(this.label1);
            this.panel_VSPCCOM.Controls.Add(this.cmb_VspdList);
            this.panel_VSPCCOM.Controls.Add(this.btn_CreatVspd);
            this.panel_VSPCCOM.Controls.Add(this.btn_DelVsdp);
            this.panel_VSPCCOM.Controls.Add(this.label3);
            this.panel_VSPCCOM.Controls.Add(this.cmb_Com);
            this.panel_VSPCCOM.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_VSPCCOM.Location = new System.Drawing.Point(0, 0);
            this.panel_VSPCCOM.Name = "panel_VSPCCOM";
            this.panel_VSPCCOM.Size = new System.Drawing.Size(360, 64);
            this.panel_VSPCCOM.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Text = "虚拟串口";
            // 
            // cmb_VspdList
            // 
            this.cmb_VspdList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_VspdList.Location = new System.Drawing.Point(70, 5);
            this.cmb_VspdList.Name = "cmb_VspdList";
            this.cmb_VspdList.Size = new System.Drawing.Size(130, 24);
            this.cmb_VspdList.TabIndex = 1;
            // 
            // btn_CreatVspd
            // 
            this.btn_CreatVspd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CreatVspd.Location = new System.Drawing.Point(206, 4);
            this.btn_CreatVspd.Name = "btn_CreatVspd";
            this.btn_CreatVspd.Size = new System.Drawing.Size(70, 26);
            this.btn_CreatVspd.TabIndex = 2;
            this.btn_CreatVspd.Text = "创建";
            this.btn_CreatVspd.UseVisualStyleBackColor = true;
            this.btn_CreatVspd.Click += new System.EventHandler(this.btn_CreatVspd_Click);
            // 
            // btn_DelVsdp
            // 
            this.btn_DelVsdp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DelVsdp.Location = new System.Drawing.Point(282, 4);
            this.btn_DelVsdp.Name = "btn_DelVsdp";
            this.btn_DelVsdp.Size = new System.Drawing.Size(70, 26);
            this.btn_DelVsdp.TabIndex = 3;
            this.btn_DelVsdp.Text = "删除";
            this.btn_DelVsdp.UseVisualStyleBackColor = true;
            this.btn_DelVsdp.Click += new System.EventHandler(this.btn_DelVsdp_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 39);
            this.label3.Name = "label3";
            this.label3.Text = "通信串口";
            // 
            // cmb_Com
            // 
            this.cmb_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Com.Location = new System.Drawing.Point(70, 35);
            this.cmb_Com.Name = "cmb_Com";
            this.cmb_Com.Size = new System.Drawing.Size(282, 24);
            this.cmb_Com.TabIndex = 4;
            // 
            // panel_EmulatorType
            // 
            this.panel_EmulatorType.Controls.Add(this.label4);
            this.panel_EmulatorType.Controls.Add(this.cmb_EmulatorType);
            this.panel_EmulatorType.Controls.Add(this.label5);
            this.panel_EmulatorType.Controls.Add(this.cmb_DataSourceType);
            this.panel_EmulatorType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_EmulatorType.Location = new System.Drawing.Point(0, 64);
            this.panel_EmulatorType.Name = "panel_EmulatorType";
            this.panel_EmulatorType.Size = new System.Drawing.Size(360, 40);
            this.panel_EmulatorType.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 11);
            this.label4.Name = "label4";
            this.label4.Text = "仿真类型";
            // 
            // cmb_EmulatorType
            // 
            this.cmb_EmulatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_EmulatorType.Items.AddRange(new object[] {
            "自定义协议"});
            this.cmb_EmulatorType.Location = new System.Drawing.Point(70, 7);
            this.cmb_EmulatorType.Name = "cmb_EmulatorType";
            this.cmb_EmulatorType.Size = new System.Drawing.Size(110, 24);
            this.cmb_EmulatorType.TabIndex = 0;
            this.cmb_EmulatorType.SelectedIndexChanged += new System.EventHandler(this.cmb_EmulatorType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(186, 11);
            this.label5.Name = "label5";
            this.label5.Text = "数据源";
            // 
            // cmb_DataSourceType
            // 
            this.cmb_DataSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DataSourceType.Location = new System.Drawing.Point(240, 7);
            this.cmb_DataSourceType.Name = "cmb_DataSourceType";
            this.cmb_DataSourceType.Size = new System.Drawing.Size(112, 24);
            this.cmb_DataSourceType.TabIndex = 1;
            this.cmb_DataSourceType.SelectedIndexChanged += new System.EventHandler(this.cmb_DataSourceType_SelectedIndexChanged);
            // 
            // panel_Com
            // 
            this.panel_Com.Controls.Add(this.panel_EmulatorType);
            this.panel_Com.Controls.Add(this.panel_VSPCCOM);
            this.panel_Com.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Com.Name = "panel_Com";
            this.panel_Com.Size = new System.Drawing.Size(360, 111);
            this.panel_Com.TabIndex = 0;
            this.panel_Com.Visible = false;
            // 
            // btn_OpenOrClose
            // 
            this.btn_OpenOrClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_OpenOrClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OpenOrClose.Name = "btn_OpenOrClose";
            this.btn_OpenOrClose.Size = new System.Drawing.Size(360, 28);
            this.btn_OpenOrClose.TabIndex = 1;
            this.btn_OpenOrClose.Text = "展开 ∨";
            this.btn_OpenOrClose.UseVisualStyleBackColor = true;
            this.btn_OpenOrClose.Click += new System.EventHandler(this.btn_OpenOrClose_Click);
            this.btn_OpenOrClose.MouseEnter += new System.EventHandler(this.btn_OpenOrClose_MouseEnter);
            this.btn_OpenOrClose.MouseLeave += new System.EventHandler(this.btn_OpenOrClose_MouseLeave);
            // 
            // panel_emulatorDebug
            // 
            this.panel_emulatorDebug.Controls.Add(this.lab_EmulatorData);
            this.panel_emulatorDebug.Controls.Add(this.lab_ClearSendApi);
            this.panel_emulatorDebug.Controls.Add(this.lb_EmulatorData);
            this.panel_emulatorDebug.Controls.Add(this.cb_SendHex);
            this.panel_emulatorDebug.Controls.Add(this.cb_RecHex);
            this.panel_emulatorDebug.Controls.Add(this.cb_EnterCMD);
            this.panel_emulatorDebug.Controls.Add(this.cb_AutoFrameEnd);
            this.panel_emulatorDebug.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_emulatorDebug.Name = "panel_emulatorDebug";
            this.panel_emulatorDebug.Size = new System.Drawing.Size(360, 150);
            this.panel_emulatorDebug.TabIndex = 2;
            this.panel_emulatorDebug.Visible = false;
            // 
            // lab_EmulatorData
            // 
            this.lab_EmulatorData.AutoSize = true;
            this.lab_EmulatorData.Location = new System.Drawing.Point(6, 6);
            this.lab_EmulatorData.Name = "lab_EmulatorData";
            this.lab_EmulatorData.Text = "仿真器数据";
            // 
            // lab_ClearSendApi
            // 
            this.lab_ClearSendApi.AutoSize = true;
            this.lab_ClearSendApi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_ClearSendApi.Location = new System.Drawing.Point(310, 6);
            this.lab_ClearSendApi.Name = "lab_ClearSendApi";
            this.lab_ClearSendApi.Text = "清除";
            this.lab_ClearSendApi.Click += new System.EventHandler(this.lab_ClearSendApi_Click);
            // 
            // lb_EmulatorData
            // 
            this.lb_EmulatorData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_EmulatorData.FormattingEnabled = true;
            this.lb_EmulatorData.ItemHeight = 17;
            this.lb_EmulatorData.Location = new System.Drawing.Point(6, 26);
            this.lb_EmulatorData.Name = "lb_EmulatorData";
            this.lb_EmulatorData.Size = new System.Drawing.Size(346, 87);
            this.lb_EmulatorData.TabIndex = 0;
            this.lb_EmulatorData.SelectedIndexChanged += new System.EventHandler(this.lb_EmulatorData_SelectedIndexChanged);
            // 
            // cb_SendHex
            // 
            this.cb_SendHex.AutoSize = true;
            this.cb_SendHex.Location = new System.Drawing.Point(6, 122);
            this.cb_SendHex.Name = "cb_SendHex";
            this.cb_SendHex.TabIndex = 1;
            this.cb_SendHex.Text = "发送HEX";
            this.cb_SendHex.UseVisualStyleBackColor = true;
            this.cb_SendHex.CheckedChanged += new System.EventHandler(this.cb_SendHex_CheckedChanged);
            // 
            // cb_RecHex
            // 
            this.cb_RecHex.AutoSize = true;
            this.cb_RecHex.Location = new System.Drawing.Point(92, 122);
            this.cb_RecHex.Name = "cb_RecHex";
            this.cb_RecHex.TabIndex = 2;
            this.cb_RecHex.Text = "接收HEX";
            this.cb_RecHex.UseVisualStyleBackColor = true;
            this.cb_RecHex.CheckedChanged += new System.EventHandler(this.cb_RecHex_CheckedChanged);
            // 
            // cb_EnterCMD
            // 
            this.cb_EnterCMD.AutoSize = true;
            this.cb_EnterCMD.Location = new System.Drawing.Point(178, 122);
            this.cb_EnterCMD.Name = "cb_EnterCMD";
            this.cb_EnterCMD.TabIndex = 3;
            this.cb_EnterCMD.Text = "回车发送";
            this.cb_EnterCMD.UseVisualStyleBackColor = true;
            this.cb_EnterCMD.CheckedChanged += new System.EventHandler(this.cb_EnterCMD_CheckedChanged);
            // 
            // cb_AutoFrameEnd
            // 
            this.cb_AutoFrameEnd.AutoSize = true;
            this.cb_AutoFrameEnd.Location = new System.Drawing.Point(264, 122);
            this.cb_AutoFrameEnd.Name = "cb_AutoFrameEnd";
            this.cb_AutoFrameEnd.TabIndex = 4;
            this.cb_AutoFrameEnd.Text = "自动帧尾";
            this.cb_AutoFrameEnd.UseVisualStyleBackColor = true;
            this.cb_AutoFrameEnd.CheckedChanged += new System.EventHandler(this.cb_AutoFrameEnd_CheckedChanged);
            // 
            // panel_HmiDevDebug
            // 
            this.panel_HmiDevDebug.Controls.Add(this.label6);
            this.panel_HmiDevDebug.Controls.Add(this.cmb_DevComList);
            this.panel_HmiDevDebug.Controls.Add(this.label7);
            this.panel_HmiDevDebug.Controls.Add(this.cmb_Baudrate);
            this.panel_HmiDevDebug.Controls.Add(this.label8);
            this.panel_HmiDevDebug.Controls.Add(this.cmb_Dev_Encod);
            this.panel_HmiDevDebug.Controls.Add(this.btn_ConnDev);
            this.panel_HmiDevDebug.Controls.Add(this.lab_HMIDev);
            this.panel_HmiDevDebug.Controls.Add(this.button1);
            this.panel_HmiDevDebug.Controls.Add(this.button2);
            this.panel_HmiDevDebug.Controls.Add(this.button3);
            this.panel_HmiDevDebug.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_HmiDevDebug.Name = "panel_HmiDevDebug";
            this.panel_HmiDevDebug.Size = new System.Drawing.Size(360, 100);
            this.panel_HmiDevDebug.TabIndex = 3;
            this.panel_HmiDevDebug.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Text = "设备串口";
            // 
            // cmb_DevComList
            // 
            this.cmb_DevComList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DevComList.Location = new System.Drawing.Point(70, 5);
            this.cmb_DevComList.Name = "cmb_DevComList";
            this.cmb_DevComList.Size = new System.Drawing.Size(110, 24);
            this.cmb_DevComList.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(186, 9);
            this.label7.Name = "label7";
            this.label7.Text = "波特率";
            // 
            // cmb_Baudrate
            // 
            this.cmb_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Baudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmb_Baudrate.Location = new System.Drawing.Point(240, 5);
            this.cmb_Baudrate.Name = "cmb_Baudrate";
            this.cmb_Baudrate.Size = new System.Drawing.Size(112, 24);
            this.cmb_Baudrate.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 39);
            this.label8.Name = "label8";
            this.label8.Text = "编码格式";
            // 
            // cmb_Dev_Encod
            // 
            this.cmb_Dev_Encod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Dev_Encod.Items.AddRange(new object[] {
            "GB2312",
            "UTF-8",
            "ASCII"});
            this.cmb_Dev_Encod.Location = new System.Drawing.Point(70, 35);
            this.cmb_Dev_Encod.Name = "cmb_Dev_Encod";
            this.cmb_Dev_Encod.Size = new System.Drawing.Size(110, 24);
            this.cmb_Dev_Encod.TabIndex = 2;
            this.cmb_Dev_Encod.SelectedIndexChanged += new System.EventHandler(this.cmb_Dev_Encod_SelectedIndexChanged);
            // 
            // btn_ConnDev
            // 
            this.btn_ConnDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ConnDev.Location = new System.Drawing.Point(240, 34);
            this.btn_ConnDev.Name = "btn_ConnDev";
            this.btn_ConnDev.Size = new System.Drawing.Size(112, 26);
            this.btn_ConnDev.TabIndex = 3;
            this.btn_ConnDev.Text = "连接设备";
            this.btn_ConnDev.UseVisualStyleBackColor = true;
            this.btn_ConnDev.Click += new System.EventHandler(this.btn_ConnDev_Click);
            // 
            // lab_HMIDev
            // 
            this.lab_HMIDev.AutoSize = true;
            this.lab_HMIDev.Location = new System.Drawing.Point(6, 72);
            this.lab_HMIDev.Name = "lab_HMIDev";
            this.lab_HMIDev.Text = "设备未连接";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(130, 67);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 26);
            this.button1.TabIndex = 4;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(206, 67);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 26);
            this.button2.TabIndex = 5;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(282, 67);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 26);
            this.button3.TabIndex = 6;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // pan_emulator
            // 
            this.pan_emulator.Controls.Add(this.lab_EmulatorState);
            this.pan_emulator.Controls.Add(this.lab_ClearEmulator);
            this.pan_emulator.Controls.Add(this.img_Emulator);
            this.pan_emulator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_emulator.Name = "pan_emulator";
            this.pan_emulator.TabIndex = 4;
            this.pan_emulator.SizeChanged += new System.EventHandler(this.pan_emulator_SizeChanged);
            // 
            // img_Emulator
            // 
            this.img_Emulator.BackColor = System.Drawing.Color.Black;
            this.img_Emulator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.img_Emulator.Name = "img_Emulator";
            this.img_Emulator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img_Emulator.TabIndex = 0;
            this.img_Emulator.TabStop = false;
            this.img_Emulator.Click += new System.EventHandler(this.img_Emulator_Click);
            // 
            // lab_EmulatorState
            // 
            this.lab_EmulatorState.AutoSize = true;
            this.lab_EmulatorState.Location = new System.Drawing.Point(6, 6);
            this.lab_EmulatorState.Name = "lab_EmulatorState";
            this.lab_EmulatorState.Text = "●";
            // 
            // lab_ClearEmulator
            // 
            this.lab_ClearEmulator.AutoSize = true;
            this.lab_ClearEmulator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_ClearEmulator.Location = new System.Drawing.Point(310, 6);
            this.lab_ClearEmulator.Name = "lab_ClearEmulator";
            this.lab_ClearEmulator.Text = "清屏";
            this.lab_ClearEmulator.Click += new System.EventHandler(this.lab_ClearEmulator_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.panel_BottomRight);
            this.panel_Bottom.Controls.Add(this.panel_BottonLeft);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(360, 64);
            this.panel_Bottom.TabIndex = 5;
            // 
            // panel_BottonLeft
            // 
            this.panel_BottonLeft.Controls.Add(this.lab_Data_1);
            this.panel_BottonLeft.Controls.Add(this.lab_Data_2);
            this.panel_BottonLeft.Controls.Add(this.lab_Data_3);
            this.panel_BottonLeft.Controls.Add(this.lab_Data_4);
            this.panel_BottonLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_BottonLeft.Name = "panel_BottonLeft";
            this.panel_BottonLeft.Size = new System.Drawing.Size(360, 24);
            this.panel_BottonLeft.TabIndex = 0;
            // 
            // lab_Data_1
            // 
            this.lab_Data_1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lab_Data_1.Location = new System.Drawing.Point(4, 4);
            this.lab_Data_1.Name = "lab_Data_1";
            this.lab_Data_1.Size = new System.Drawing.Size(80, 18);
            this.lab_Data_1.TabIndex = 0;
            this.lab_Data_1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_Data_1_LinkClicked);
            // 
            // lab_Data_2
            // 
            this.lab_Data_2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lab_Data_2.Location = new System.Drawing.Point(92, 4);
            this.lab_Data_2.Name = "lab_Data_2";
            this.lab_Data_2.Size = new System.Drawing.Size(80, 18);
            this.lab_Data_2.TabIndex = 1;
            this.lab_Data_2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_Data_1_LinkClicked);
            // 
            // lab_Data_3
            // 
            this.lab_Data_3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lab_Data_3.Location = new System.Drawing.Point(180, 4);
            this.lab_Data_3.Name = "lab_Data_3";
            this.lab_Data_3.Size = new System.Drawing.Size(80, 18);
            this.lab_Data_3.TabIndex = 2;
            this.lab_Data_3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_Data_1_LinkClicked);
            // 
            // lab_Data_4
            // 
            this.lab_Data_4.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lab_Data_4.Location = new System.Drawing.Point(268, 4);
            this.lab_Data_4.Name = "lab_Data_4";
            this.lab_Data_4.Size = new System.Drawing.Size(80, 18);
            this.lab_Data_4.TabIndex = 3;
            this.lab_Data_4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lab_Data_1_LinkClicked);
            // 
            // panel_BottomRight
            // 
            this.panel_BottomRight.Controls.Add(this.txb_Send);
            this.panel_BottomRight.Controls.Add(this.btn_SendData);
            this.panel_BottomRight.Controls.Add(this.btn_Operate_Menu);
            this.panel_BottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_BottomRight.Name = "panel_BottomRight";
            this.panel_BottomRight.TabIndex = 1;
            // 
            // txb_Send
            // 
            this.txb_Send.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txb_Send.Multiline = true;
            this.txb_Send.Name = "txb_Send";
            this.txb_Send.TabIndex = 0;
            this.txb_Send.TextChanged += new System.EventHandler(this.txb_Send_TextChanged);
            this.txb_Send.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_Send_KeyPress);
            // 
            // btn_SendData
            // 
            this.btn_SendData.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_SendData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SendData.Name = "btn_SendData";
            this.btn_SendData.Size = new System.Drawing.Size(80, 40);
            this.btn_SendData.TabIndex = 1;
            this.btn_SendData.Text = "发送";
            this.btn_SendData.UseVisualStyleBackColor = true;
            this.btn_SendData.Click += new System.EventHandler(this.btn_SendData_Click);
            this.btn_SendData.MouseEnter += new System.EventHandler(this.btn_SendData_MouseEnter);
            this.btn_SendData.MouseLeave += new System.EventHandler(this.btn_SendData_MouseLeave);
            // 
            // btn_Operate_Menu
            // 
            this.btn_Operate_Menu.ContextMenuStrip = this.menu_Operatr;
            this.btn_Operate_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Operate_Menu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Operate_Menu.Name = "btn_Operate_Menu";
            this.btn_Operate_Menu.Size = new System.Drawing.Size(40, 40);
            this.btn_Operate_Menu.TabIndex = 2;
            this.btn_Operate_Menu.UseVisualStyleBackColor = true;
            this.btn_Operate_Menu.Click += new System.EventHandler(this.btn_Operate_Menu_Click);
            // 
            // menu_Operatr
            // 
            this.menu_Operatr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_EmulatorRTC,
            this.btn_ReBootEmulator});
            this.menu_Operatr.Name = "menu_Operatr";
            this.menu_Operatr.Size = new System.Drawing.Size(61, 4);
            // 
            // btn_EmulatorRTC
            // 
            this.btn_EmulatorRTC.Name = "btn_EmulatorRTC";
            this.btn_EmulatorRTC.Text = "同步时间";
            this.btn_EmulatorRTC.Click += new System.EventHandler(this.btn_EmulatorRTC_Click);
            // 
            // btn_ReBootEmulator
            // 
            this.btn_ReBootEmulator.Name = "btn_ReBootEmulator";
            this.btn_ReBootEmulator.Text = "重启仿真器";
            this.btn_ReBootEmulator.Click += new System.EventHandler(this.btn_ReBootEmulator_Click);
            // 
            // FormEmulator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            // Scaled by Mono's smaller font the 26-pixel buttons lose their text: the layout stays as drawn.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 640);
            this.Controls.Add(this.pan_emulator);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_HmiDevDebug);
            this.Controls.Add(this.panel_emulatorDebug);
            this.Controls.Add(this.btn_OpenOrClose);
            this.Controls.Add(this.panel_Com);
            this.Name = "FormEmulator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "仿真器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEmulator_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEmulator_FormClosed);
            this.Load += new System.EventHandler(this.FormEmulator_Load);
            this.SizeChanged += new System.EventHandler(this.FormEmulator_SizeChanged);
            this.menu_Operatr.ResumeLayout(false);
            this.panel_BottomRight.ResumeLayout(false);
            this.panel_BottomRight.PerformLayout();
            this.panel_BottonLeft.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_HmiDevDebug.ResumeLayout(false);
            this.panel_HmiDevDebug.PerformLayout();
            this.panel_emulatorDebug.ResumeLayout(false);
            this.panel_emulatorDebug.PerformLayout();
            this.panel_EmulatorType.ResumeLayout(false);
            this.panel_EmulatorType.PerformLayout();
            this.panel_VSPCCOM.ResumeLayout(false);
            this.panel_VSPCCOM.PerformLayout();
            this.panel_Com.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_Emulator)).EndInit();
            this.pan_emulator.ResumeLayout(false);
            this.pan_emulator.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
