/*
 * Shows the project's picture resources in a fixed dialog as large tiles, small tiles or a list,
 * and lets the user add, replace, delete and reset them. NewProject binds the form to a project's
 * picture list, and every later action runs the same path: change picList, rewrite the file names
 * held by faceplates and visuals, call mainForm.CreateAttProject, then CalculateCoord and
 * invalidate panel_Main. CalculateCoord writes each item's LX and LY and the visible index range;
 * the paint, hover and click code all read those values. Each PicModel.State holds 0 for plain, 1
 * for selected and 2 for hovered, and the drawing colours each tile by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZenneTro;
using ZenneTro.ProjectInfo;
using HMI.MyControl;
using System.Drawing;
using trendbase = ZenneTro.ZenneTroPage.ATKPageUIList;
using baseVisual = ZenneTro.ControlBasic;

namespace HMI.From.ResourcesAttrForm
{
    public partial class ShowPicForm : Form
    {
        #region 字段定义

        /// <summary>
        /// 滚动值
        /// </summary>
        private int _scrollValue = 0;
        /// <summary>
        /// Largest scroll offset in pixels for the current layout; the CalculateCoord_* methods set
        /// it and CalculateCoord copies it, floored at 0, into the scroll bar's Max.
        /// </summary>
        private int _scrollMaxValue = 0;

        /// <summary>
        /// Recomputed by each CalculateCoord_* method from the form's visible clip height.
        /// </summary>
        private int _maxHeight = 0;

        /// <summary>
        /// Width of the picture area less 20; the large and small layouts subtract a further 30
        /// from it before counting how many tiles fit in a row.
        /// </summary>
        private int _maxWidth = 0;

        /// <summary>
        /// Tiles per row from the panel width, set by CalculateCoord.
        /// </summary>
        private int _lineNum;
        /// <summary>
        /// Cached client width, refreshed at load and on resize; InitScrollBar places the lines and
        /// scroll bar from this value and _height.
        /// </summary>
        private int _width;
        private int _height;

        private int _imgInfoHeight;

        //两张图片之间的间隔
        private int _l_interval = 25;

        //显示的图片起始索引
        private int _startIndex;

        //显示的图片终止索引
        private int _endIndex;

        /// <summary>
        /// Index of the item under the mouse, or -1 when none; OnMouseMove rewrites it on every
        /// move and OnMouseLeave resets it.
        /// </summary>
        private int _mouseSelectIndex;

        /// <summary>
        /// Index of the clicked item, or -1 when none; Delete, DelALL and the replace handler reset
        /// it before they look up the selection.
        /// </summary>
        private int _selectIndex;
        #region 画图对象

        /// <summary>
        /// Default background for captions, the small-tile band and the list columns, created in
        /// ShowPicForm_Load; drawing needs the load handler to have run first.
        /// </summary>
        private SolidBrush imgInfoBgBrush;

        /// <summary>
        /// Caption text brush for the tile views.
        /// </summary>
        private SolidBrush imgNameBrush;

        /// <summary>
        /// Centres the names and list numbers inside their rectangles.
        /// </summary>
        private StringFormat sf;

        /// <summary>
        /// Thin outline for tiles in state 0, list rows and the frames drawn by DrawFrame.
        /// </summary>
        private Pen defPen;

        /// <summary>
        /// 选中画笔
        /// </summary>
        private Pen selPen;

        /// <summary>
        /// 鼠标移动在上面的画笔
        /// </summary>
        private Pen mouseMovePen;
        #endregion

        /// <summary>
        /// Refers to the project's own PicList from NewProject on, so every add, replace or remove
        /// here changes the project's list directly.
        /// </summary>
        private List<PicModel> picList;

        /// <summary>
        /// 主窗体
        /// </summary>
        private MainFrom mainForm;

        /// <summary>
        /// 项目管理器
        /// </summary>
        private ProjectManage project;

        /// <summary>
        /// 图片显示模式
        /// </summary>
        private PicShowModel showModel;

        /// <summary>
        /// 当前选中的项是否是系统内实际存在的资源
        /// </summary>
        private bool isRes;
        #endregion

        #region 构造与check

        /// <summary>
        /// Builds the designer controls first, then turns on double-buffered user painting so the
        /// custom OnPaint and panel drawing do not flicker.
        /// </summary>
        public ShowPicForm(MainFrom main)
        {
            InitializeComponent();
            this.mainForm = main;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer |
         ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            // Replaces the FixedDialog border set in InitializeComponent.
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// A call with only the main form resolves to the one-parameter constructor, so isRes stays
        /// false there; passing the flag comes through here. NewProject sets isRes back to true in
        /// either case.
        /// </summary>
        public ShowPicForm(MainFrom main, bool isRes = true) : this(main)
        {
            this.isRes = isRes;
        }
        #endregion

        /// <summary>
        /// Runs once when the form loads and prepares the state that painting and layout depend on:
        /// cached sizes, the brushes and pens, the default large-tile mode and the scroll bar
        /// hookup.
        /// </summary>
        private void ShowPicForm_Load(object sender, EventArgs e)
        {
            _width = this.ClientSize.Width;
            _height = this.ClientSize.Height;
            _maxHeight = panel_Main.Height - 20;
            _maxWidth = panel_Main.Width - 20;
            this.imgInfoBgBrush = new SolidBrush(Color.FromArgb(198, 206, 217));
            this.imgNameBrush = new SolidBrush(Color.Black);
            this.sf = new StringFormat { Alignment = StringAlignment.Center };
            this.defPen = new Pen(Color.FromArgb(208, 214, 227));
            this.selPen = new Pen(Color.FromArgb(230, 167, 122), 2);
            this.mouseMovePen = new Pen(Color.FromArgb(167, 207, 241), 2);
            // Large tiles are the starting mode, and the three menu checks are kept in step with
            // showModel.
            showModel = PicShowModel.Big;
            大图ToolStripMenuItem.Checked = true;
            小图ToolStripMenuItem.Checked = false;
            列表ToolStripMenuItem.Checked = false;
            // Hooks ValueChanged so dragging the scroll bar updates _scrollValue and repaints
            // through myScrollBar_ValueChanged.
            this.panel_Main.Cursor = Cursors.SizeAll;
            //滚动条的事件
            myScrollBar_Pic.ValueChanged += new EventHandler(myScrollBar_ValueChanged);
            InitScrollBar();
            CalculateCoord();
        }

        /// <summary>
        /// Hides the three divider lines and places them and the scroll bar from the cached client
        /// size; the layout methods show them again only when the content overflows the picture
        /// area.
        /// </summary>
        private void InitScrollBar()
        {
            this.myLineControl1.Visible = false;
            this.myLineControl2.Visible = false;
            this.myLineControl3.Visible = false;

            // Top divider spans the client width less 7 pixels on each side.
            this.myLineControl1.Size = new Size(_width - 14, 2);
            this.myLineControl1.Location = new Point(7, 17);
            this.myLineControl1.LineColor = Color.Gray;
            this.myLineControl1.ValueChanged += new EventHandler(this.myScrollBar_ValueChanged);
            this.myLineControl1.IsCreateEvn = false;
            this.myLineControl1.Max = 255;
            this.myLineControl1.Min = 0;
            this.myLineControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.myLineControl1.BackColor = Color.FromArgb(180, 190, 201);
            this.myLineControl1.Direction = Direction.Horizontal;

            this.myLineControl2.LineColor = Color.Gray;
            this.myLineControl2.Location = new Point(_width - 9, 120);
            // Vertical line and scroll bar start at y 120 and stop 54 above the client bottom;
            // with the designer height of 478 that makes 304 pixels.
            this.myLineControl2.Size = new Size(2, _height - 120 - 54);
            this.myLineControl2.ValueChanged += new EventHandler(this.myScrollBar_ValueChanged);
            this.myLineControl2.IsCreateEvn = false;
            this.myLineControl2.Max = 255;
            this.myLineControl2.Min = 0;
            this.myLineControl2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right) | AnchorStyles.Bottom)));
            this.myLineControl2.Direction = Direction.Vertical;
            this.myLineControl2.BackColor = Color.White;

            this.myLineControl3.LineColor = Color.Gray;
            this.myLineControl3.Location = new Point(7, 118);
            this.myLineControl3.Size = new Size(_width - 35, 2);
            this.myLineControl3.ValueChanged += new EventHandler(this.myScrollBar_ValueChanged);
            this.myLineControl3.IsCreateEvn = false;
            this.myLineControl3.Max = 255;
            this.myLineControl3.Min = 0;
            this.myLineControl3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.myLineControl3.BackColor = Color.FromArgb(180, 190, 201);
            this.myLineControl3.Direction = Direction.Horizontal;

            // Scroll bar sits 25 in from the right edge, over the right side of panel_Main.
            this.myScrollBar_Pic.Location = new Point(_width - 25, 120);
            this.myScrollBar_Pic.Size = new Size(17, _height - 120 - 54);
            this.myScrollBar_Pic.SetStyle(FlatStyle.Flat);
            this.myScrollBar_Pic.Max = 255;
            this.myScrollBar_Pic.Min = 0;
            this.myScrollBar_Pic.ScrollColor = Color.WhiteSmoke;
            this.myScrollBar_Pic.ScrollPlaneColor = Color.Gainsboro;
            this.myScrollBar_Pic.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right) | AnchorStyles.Bottom)));
            
        }

        /// <summary>
        /// 显示模式为大图
        /// </summary>
        private void 大图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of the three mode handlers sets exactly one check, stores the mode, rebuilds
            // the layout and repaints; they differ only in which mode they pick.
            大图ToolStripMenuItem.Checked = true;
            小图ToolStripMenuItem.Checked = false;
            列表ToolStripMenuItem.Checked = false;
            showModel = PicShowModel.Big;
            CalculateCoord();
            this.panel_Main.Invalidate();
        }

        /// <summary>
        /// 显示模式为小图
        /// </summary>
        private void 小图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            大图ToolStripMenuItem.Checked = false;
            小图ToolStripMenuItem.Checked = true;
            列表ToolStripMenuItem.Checked = false;
            showModel = PicShowModel.Small;
            CalculateCoord();
            this.panel_Main.Invalidate();
        }

        /// <summary>
        /// 显示模式为列表
        /// </summary>
        private void 列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            大图ToolStripMenuItem.Checked = false;
            小图ToolStripMenuItem.Checked = false;
            列表ToolStripMenuItem.Checked = true;
            showModel = PicShowModel.List;
            CalculateCoord();
            this.panel_Main.Invalidate();
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        private void 添加图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddPic();
        }

        /// <summary>
        /// 删除选中图片
        /// </summary>
        private void 删除图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// 删除全部图片
        /// </summary>
        private void 全部删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DelALL();
        }

        /// <summary>
        /// 全部反选中
        /// </summary>
        private void AllCancleSelect()
        {
            // Only items that hold a loaded bitmap are reset to state 0; an item whose Pic is
            // still null keeps its State.
            foreach (PicModel pic in picList)
            {
                if (pic.Pic != null)
                {
                    pic.State = 0;
                }
            }
        }

        /// <summary>
        /// 添加一张图片
        /// </summary>
        private void AddPic()
        {
            // Opens a file dialog for picture files and appends the first chosen file as a new
            // item with a renamed file name and a fresh ID, then rebuilds the project.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            //文件过滤器
            ofd.Filter = "图片(*.png)|*.png|(*.bmp)|*.bmp|(*.jpg)|*.jpg|" +
                       "(*.gif)|*.gif|(*.pcx)|*.pcx|(*.tif)|*.tif|(*.svg)|*.svg";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The dialog allows several files, but only the first entries of FileNames and
                // SafeFileNames are read.
                string[] fileNames = ofd.FileNames;
                string[] safeFileNames = ofd.SafeFileNames;
                mainForm.StatusInfo = "正在上传图片...";
                mainForm.AssetWidget.PrefInfoEnable = false;
                //切分文件名与拓展名
                int no = safeFileNames[0].LastIndexOf('.');
                string filename = safeFileNames[0].Substring(0, no);
                string fileStype = safeFileNames[0].Substring(no + 1);
                string tem_time = DateTime.Now.ToString("yyyyMMddHHmmssms");
                // The new name is the original base name combined with the current time stamp by
                // StringCompose, with the original extension appended.
                string newFileName = InitProjectManage.StringCompose(filename, tem_time) + "." + fileStype;
                picList.Add(new PicModel()
                {
                    Pic = (Bitmap)Image.FromFile(fileNames[0]),
                    PicName = newFileName,
                    PicID = GetNewPicID()
                });
                // CreateAttProject is called after the list change so the main form rebuilds from
                // the updated project.
                mainForm.CreateAttProject(project);
                mainForm.AssetWidget.PrefInfoEnable = true;
                CalculateCoord();
                panel_Main.Invalidate();
            }
        }

        /// <summary>
        /// 删除一张图片
        /// </summary>
        private void Delete()
        {
            // Deletes the selected item: removes its file from storage when isRes is set, drops it
            // from picList, clears every reference to its name in the project, and refreshes the
            // asset panel.
            _selectIndex = -1;
            _mouseSelectIndex = -1;
            if (picList.Count > 0)
            {
                // GetSelect scans the visible range for the item in state 1 and writes its index
                // into _selectIndex; nothing happens when no item is selected.
                if (GetSelect(ref _selectIndex) != -1)
                {
                    // The name is read before RemoveAt so it can still be matched against
                    // faceplates and visuals afterwards.
                    string picName = picList[_selectIndex].PicName;
                    if(isRes)
                    {
                        mainForm.ResourcesStorage.DeleteFile(picName);
                    }
                    picList.RemoveAt(_selectIndex);

                    // Background names are cleared on every faceplate, but visual references are
                    // cleared only on visuals whose enable flag is set.
                    foreach (trendbase face in project.Faceplate)
                    {
                        if (picName == face.backgroundPic)
                        {
                            face.backgroundPic = "";
                        }
                        foreach (baseVisual obj in face.baseVisuals)
                        {
                            if(!obj.enable)
                            {
                                continue;
                            }
                            if (picName == obj.selectPicIndex)
                            {
                                obj.selectPicIndex = "";
                            }
                            for (int m = 0; m < obj.stateList.Count; m++)
                            {
                                if (picName == obj.stateList[m].selectPicIndex)
                                {
                                    obj.stateList[m].selectPicIndex = "";
                                }
                            }
                        }
                    }

                    // Project rebuild, asset panel clear and thumbnail refresh follow the list
                    // change, so they see the picture already removed.
                    mainForm.CreateAttProject(project);
                    mainForm.AssetWidget.Clear();
                    ResourcesWidget.PicFile_Thumbnails.ChangeStatus();//改变资源树缩略图状态
                    mainForm.AssetWidget.PrefInfoEnable = true;
                    // The asset panel then shows the first remaining picture, or nothing when the
                    // list is empty.
                    if (picList.Count == 0)
                    {
                        mainForm.AssetWidget.ResPrefAttriShowPic(showModel, null);
                    }
                    else
                    {
                        mainForm.AssetWidget.ResPrefAttriShowPic(showModel, this.picList[0]);
                    }
                    // The selected picture is gone, so nothing stays selected.
                    _selectIndex = -1;
                    CalculateCoord();
                    panel_Main.Invalidate();
                }
            }
        }

        /// <summary>
        /// 删除所有图片
        /// </summary>
        private void DelALL()
        {
            // Deletes every picture after a confirmation box; Cancel leaves the list and storage
            // untouched.
            _selectIndex = -1;
            _mouseSelectIndex = -1;
            if (picList.Count > 0)
            {
                if (MessageBox.Show(this,"是否清空所有图片", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    {
                        foreach (PicModel pic in picList)
                        {
                            // Files are deleted from storage for every item here, whatever isRes
                            // holds.
                            mainForm.ResourcesStorage.DeleteFile(pic.PicName);
                        }
                    }
                    picList.Clear();

                    foreach (trendbase face in project.Faceplate)
                    {
                        foreach (baseVisual obj in face.baseVisuals)
                        {
                            if (!obj.enable)
                            {
                                continue;
                            }
                            // Every enabled visual loses its picture name and those of all its
                            // states, whatever name they held; faceplate background names are not
                            // changed here.
                            obj.selectPicIndex = "";
                            for (int m = 0; m < obj.stateList.Count; m++)
                            {
                                obj.stateList[m].selectPicIndex = "";
                            }
                        }
                    }
                    mainForm.CreateAttProject(project);
                    mainForm.AssetWidget.Clear();
                    ResourcesWidget.PicFile_Thumbnails.ChangeStatus();//改变资源树缩略图状态
                    mainForm.AssetWidget.PrefInfoEnable = true;
                    mainForm.AssetWidget.ResPrefAttriShowPic(showModel, null);
                    CalculateCoord();
                    panel_Main.Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取新的图片ID
        /// </summary>
        /// <returns></returns>
        private int GetNewPicID()
        {
            // IDs grow by 100 from the last item's ID; for example a last ID of 201 gives 301, and
            // an empty list starts at 1.
            int newPicID = 1;
            if (picList.Count > 0)
            {
                newPicID = picList[picList.Count - 1].PicID + 100;
            }
            return newPicID;
        }

        /// <summary>
        /// 获取选中的项
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private int GetSelect(ref int index)
        {

            // Returns the first index from _startIndex to _endIndex whose State is 1 and also
            // writes it through the ref argument; returns -1 and leaves the argument unchanged
            // when none matches.
            int retInt = -1;
            //判断是否有选中数据项
            for (int i = _startIndex; i <= _endIndex; i++)
            {
                if (picList[i].State == 1)
                {
                    retInt = i;
                    index = i;
                    break;
                }
            }
            return retInt;
        }

        #region  公共函数

        /// <summary>
        /// 建立新的工程
        /// *************************注意图片路径********************************
        /// </summary>
        /// <param name="project"></param>
        public void NewProject(ProjectManage project)
        {
            // isRes is forced to true on entry, so pictures are always managed under the /Res/
            // folder by this method.
            isRes = true;
            if (isRes)
            {
                project.PicManage("/Res/");
            }
            else
            {
                //根据当前选中的项目为查询条件查找资源 
                project.PicManage("/Temp/");
            }
            this.project = project;
            // From here on picList and project.PicList are the same list object.
            picList = project.PicList;
            _startIndex = 0;
            _selectIndex = -1;
            _mouseSelectIndex = -1;
            // Selection and hover are cleared and the scroll is moved to the top before the first
            // layout of the new project.
            AllCancleSelect();
            _scrollValue = 0;
            CalculateCoord();
            panel_Main.Invalidate();
        }

        public void Save_FormClose()
        {
            // Compares the main project's picture list with the form's list by name; any picture
            // no longer in picList has its file deleted and its bitmap disposed, and the main list
            // is emptied at the end.
            foreach (PicModel pic in mainForm.mainProject.PicList)
            {
                if (!picList.Exists(comm => (pic.PicName == comm.PicName)))
                {
                    mainForm.ResourcesStorage.DeleteFile(pic.PicName);
                    pic.Pic.Dispose();
                }
            }
            mainForm.mainProject.PicList.Clear();
        }

        #endregion

        #region button-click

        private void btn_Add_Click(object sender, EventArgs e)
        {
            AddPic();
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// Replaces the selected picture with a newly chosen file, keeping its ID and position, and
        /// renames every reference from the old file name to the new one.
        /// </summary>
        private void btn_Replace_Click(object sender, EventArgs e)
        {
            _selectIndex = -1;
            _mouseSelectIndex = -1;
            if (picList.Count > 0)
            {
                // The selected index is written into _mouseSelectIndex; the replace keeps it in a
                // local, as the hover tracking rewrites that field while the file dialog is open.
                if (GetSelect(ref _mouseSelectIndex) != -1)
                {
                    int index = _mouseSelectIndex;
                    // The old name is kept so references can be matched after picList[index] is
                    // overwritten.
                    string oldFileName = picList[_mouseSelectIndex].PicName;
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Multiselect = false;
                    //文件过滤器
                    ofd.Filter = "图片(*.png)|*.png|(*.bmp)|*.bmp|(*.jpg)|*.jpg|" +
                               "(*.gif)|*.gif|(*.pcx)|*.pcx|(*.tif)|*.tif|(*.svg)|*.svg";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        string[] fileNames = ofd.FileNames;
                        string[] safeFileNames = ofd.SafeFileNames;

                        //获取扩展名
                        int no = safeFileNames[0].LastIndexOf('.');
                        //切分文件名与拓展名.
                        string filename = safeFileNames[0].Substring(0, no);
                        string fileStype = safeFileNames[0].Substring(no + 1);
                        //获取当前时间
                        string tem_time = DateTime.Now.ToString("yyyyMMddHHmmssms");
                        //组合成新的文件名.
                        string newFileName = ZenneTro.ProjectInfo.InitProjectManage.StringCompose(filename, tem_time) + "." + fileStype;


                        mainForm.StatusInfo = "正在上传图片...";
                        mainForm.AssetWidget.PrefInfoEnable = false;

                        //替换图片
                        PicModel pm = new PicModel()
                        {
                            Pic = (Bitmap)Image.FromFile(fileNames[0]),
                            PicName = newFileName,
                            PicID = picList[index].PicID,
                            LX = picList[index].LX,
                            LY = picList[index].LY,
                            ShowLocation = picList[index].ShowLocation
                        };
                        picList[index] = pm;
                        {
                            foreach (trendbase face in project.Faceplate)
                            {
                                // Here disabled faceplates are skipped entirely, background name
                                // included, and disabled visuals are skipped as well.
                                if(!face.enable)
                                {
                                    continue;
                                }
                                if (oldFileName == face.backgroundPic)
                                {
                                    face.backgroundPic = newFileName;
                                }
                                foreach (baseVisual obj in face.baseVisuals)
                                {
                                    if (!obj.enable)
                                    {
                                        continue;
                                    }
                                    if (oldFileName == obj.selectPicIndex)
                                    {
                                        obj.selectPicIndex = newFileName;
                                    }
                                    for (int m = 0; m < obj.stateList.Count; m++)
                                    {
                                        if (oldFileName == obj.stateList[m].selectPicIndex)
                                        {
                                            obj.stateList[m].selectPicIndex = newFileName;
                                        }
                                    }
                                }
                            }
                            mainForm.CreateAttProject(project);
                            mainForm.AssetWidget.Clear();
                            ResourcesWidget.PicFile_Thumbnails.ChangeStatus();//改变资源树缩略图状态
                            // The asset panel shows the first picture of the list, not the
                            // replaced one.
                            mainForm.AssetWidget.ResPrefAttriShowPic(showModel, this.picList[0]);
                        }
                    }
                    // Runs whether the dialog was accepted or cancelled.
                    mainForm.AssetWidget.PrefInfoEnable = true;
                }
            }
        }

        private void btn_AllDel_Click(object sender, EventArgs e)
        {
            DelALL();
        }

        private void 设置压缩质量ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the compression settings dialog; on OK the chosen quality and encoder are
            // stored both on the main form and in the global mouse image settings, and the message
            // tells the user they apply to the next upload.
            ShowPicSetForm showPicSetForm = new ShowPicSetForm(mainForm);
            if (showPicSetForm.ShowDialog() == DialogResult.OK)
            {
                mainForm.picSetting = showPicSetForm.PicSetting;
                SettingModel.settingCfg.MouseImgSetting.PicQualityValue = mainForm.picSetting.PicQualityValue;
                SettingModel.settingCfg.MouseImgSetting.Encoder = mainForm.picSetting.Encoder;
                MessageBox.Show(this,"保存设置成功，下一次上传图片将以此进行压缩", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btn_reset_size_Click(object sender, EventArgs e)
        {

            // The hovered item takes priority over the selected one; with neither set nothing
            // changes.
            if (_mouseSelectIndex != -1)
            {
                ResetPicSize(picList[_mouseSelectIndex]);
            }
            else if (_selectIndex != -1)
            {
                ResetPicSize(picList[_selectIndex]);
            }
        }

        /// <summary>
        /// Restores a picture's width and height: the bitmap's own size by default, or the stored
        /// size from the project's resource library when isRes is set and an entry with the same
        /// name exists.
        /// </summary>
        private void ResetPicSize(PicModel pic)
        {
            int w = pic.Pic.Width;
            int h = pic.Pic.Height;
            if(isRes)
            {
                // Each call creates a new ResourcesStorage for the project path and reads its
                // library before searching it by name.
                ResourcesStorage storage = new ResourcesStorage(project.ProjectPath);
                storage.ReadResLib();
                foreach(PicInfo info in storage.resBinFile.picInfoList)
                {
                    if(info.picName == pic.PicName)
                    {
                        w = info.picWidth;
                        h = info.picHeight;
                        break;
                    }
                }
            }
            // LX and LY are set to 1 here, but panel_Main_Paint runs CalculateCoord before
            // drawing, which writes new positions.
            pic.LX = 1;
            pic.LY = 1;
            pic.Width = w;
            pic.Height = h;
            panel_Main.Invalidate();
        }

        #endregion

        #region 界面鼠标调整滚动条值

        /// <summary>
        /// Both the form's wheel and panel_Main's wheel, which the designer routes here, move the
        /// scroll bar.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            MouseWheelEvent(e.Delta);
        }

        private void MouseWheelEvent(int delta)
        {
            // Each wheel event moves the scroll bar by a fixed 15 whatever the size of Delta: down
            // for negative Delta, up otherwise. The scroll bar's ValueChanged handler then updates
            // _scrollValue and repaints.
            if (delta < 0)
            {
                myScrollBar_Pic.Value += 15;
            }
            else
            {
                myScrollBar_Pic.Value -= 15;
            }
        }

        private void Pic_MouseWheelEvent(object sender, MouseEventArgs e)
        {
            MouseWheelEvent(e.Delta);
        }
        #endregion

        #region Panel_Main
        /// <summary>
        /// The designer routes panel_Main's mouse events to these form overrides, so e.X and e.Y
        /// are read as panel coordinates by the hit tests below.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            switch (e.Button)
            {
                case MouseButtons.Left:
                    MouseDown_Left(e);
                    break;
                case MouseButtons.Right:
                    MouseDown_Right(e);
                    break;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // A double click selects the same way as a single left click.
            MouseDown_Left(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_mouseSelectIndex != -1)
            {
                // A hover highlight is removed on leave only when the hovered item is not the
                // selected one, so a selection keeps state 1.
                if (_mouseSelectIndex != _selectIndex)
                {
                    picList[_mouseSelectIndex].State = 0;
                    panel_Main.Invalidate();
                }
            }
            _mouseSelectIndex = -1;

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hover is recomputed from scratch on every move; -1 is kept when no item is under the
            // pointer.
            _mouseSelectIndex = -1;
            if (this.showModel == PicShowModel.List)
            {
                // List rows are 35 high below a 35-pixel header; for example Y 80 with no scroll
                // gives (80 - 35) / 35 = 1, the second row.
                int rBIndex = (e.Y + _scrollValue - 35) / 35;
                if ((_startIndex + rBIndex) <= _endIndex && rBIndex >= 0)
                {
                    _mouseSelectIndex = _startIndex + rBIndex;
                    if (_mouseSelectIndex != _selectIndex)
                    {
                        // The selected item is not given state 2, so it keeps its selected colour
                        // while hovered.
                        picList[_mouseSelectIndex].State = 2;
                    }
                }
            }
            else
            {
                // Hit tests subtract a per-mode offset from LY: 140 for large tiles and 75 for
                // small ones, the tile tops DrawPic_Big draws. Keep these values in step with it.
                int y_value = showModel == PicShowModel.Big ? 140 : 75;
                // Hit test in content coordinates (e.Y plus the scroll offset): the box runs from
                // LX to LX + sw across and from LY - offset to LY + sh - offset down; the first
                // match wins.
                for (int i = _startIndex; i <= _endIndex; i++)
                {
                    if (e.X >= picList[i].LX && e.X <= picList[i].LX + picList[i].sw &&
                        e.Y + _scrollValue >= picList[i].LY - y_value && e.Y + _scrollValue <= picList[i].LY + picList[i].sh - y_value)
                    {
                        _mouseSelectIndex = i;
                        if (_mouseSelectIndex != _selectIndex)
                        {
                            picList[_mouseSelectIndex].State = 2;
                        }
                        break;
                    }
                }
            }
            panel_Main.Invalidate();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The Delete key removes the selected picture.
            if (keyData == Keys.Delete)
            {
                Delete();
            }
            // Returns true for every key, so no dialog key, Delete included, goes on to the
            // default handling.
            return true;
        }

        #endregion

        #region Form OnSizeChanged

        /// <summary>
        /// On resize the cached size is refreshed, the lines and scroll bar are placed again, and
        /// the layout is rebuilt before the whole form repaints.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            _width = this.ClientSize.Width;
            _height = this.ClientSize.Height;
            InitScrollBar();
            CalculateCoord();
            this.Invalidate();
        }

        #endregion

        #region 鼠标DOWN事件

        private void MouseDown_Left(MouseEventArgs e)
        {
            // Selection is cleared and the delete button disabled first; a click that hits no item
            // leaves nothing selected.
            _selectIndex = -1;
            this.btn_Del.Enabled = false;
            if (showModel == PicShowModel.List)
            {
                int rBIndex = (e.Y + _scrollValue - 35) / 35;
                if ((_startIndex + rBIndex) <= _endIndex && rBIndex >= 0)
                {
                    _selectIndex = _startIndex + rBIndex;
                }
            }
            else
            {
                int y_value = showModel == PicShowModel.Big ? 140 : 75;
                for (int i = _startIndex; i <= _endIndex; i++)
                {
                    if (e.X >= picList[i].LX && e.X <= picList[i].LX + picList[i].sw &&
                        e.Y + _scrollValue >= picList[i].LY - y_value && e.Y + _scrollValue <= picList[i].LY + picList[i].sh - y_value)
                    {
                        _selectIndex = i;
                        break;
                    }
                }
            }
            if (_selectIndex != -1)
            {
                // The delete button is enabled only when the main project is not in View state.
                if (mainForm.mainProject.EdiState != ProjectManage.EditState.View)
                {
                    this.btn_Del.Enabled = true;
                }
                // All other selections are cleared before the clicked item becomes state 1, so at
                // most one visible item is selected.
                AllCancleSelect();
                picList[_selectIndex].State = 1;
            }
            else
            {
                this.btn_Del.Enabled = false;
            }
            panel_Main.Invalidate();
            if (picList.Count > 0)
            {
                // The asset panel shows the clicked picture, or the last visible one when the
                // click hit nothing.
                mainForm.AssetWidget.ResPrefAttriShowPic(showModel, picList[_selectIndex == -1 ? _endIndex : _selectIndex]);
            }
        }

        private void MouseDown_Right(MouseEventArgs e)
        {
            // The right click shows the selected picture, or the first visible one, in the asset
            // panel before the menu opens.
            if (picList.Count > 0)
            {
                mainForm.AssetWidget.ResPrefAttriShowPic(showModel, picList[_selectIndex == -1 ? _startIndex : _selectIndex]);
                // Starts at 1, so the first menu item, Replace, keeps whatever Enabled state it
                // had.
                for (int i = 1; i < menu_MouseRight.Items.Count; i++)
                {
                    menu_MouseRight.Items[i].Enabled = true;
                }
                // The menu opens at the mouse pointer.
                menu_MouseRight.Show(Cursor.Position);
            }
            else
            {
                // With an empty list, items 1 to 6 (add, delete, delete all, compression, display
                // style and size reset) are disabled before the menu is shown.
                menu_MouseRight.Items[1].Enabled = false;
                menu_MouseRight.Items[2].Enabled = false;
                menu_MouseRight.Items[3].Enabled = false;
                menu_MouseRight.Items[4].Enabled = false;
                menu_MouseRight.Items[5].Enabled = false;
                menu_MouseRight.Items[6].Enabled = false;
                menu_MouseRight.Show(Cursor.Position);
            }
        }
        #endregion

        #region 计算、绘图
        /// <summary>
        /// Dispatches to the layout for the current mode, which sets LX, LY, the visible index
        /// range, _scrollMaxValue and the visibility of the scroll bar and lines; nothing runs
        /// until NewProject has set picList.
        /// </summary>
        private void CalculateCoord()
        {
            if (picList == null)
            {
                return;
            }
            if (showModel == PicShowModel.Big)
            {
                // Tiles per row: panel width over tile width plus gap, plus one.
                _lineNum = panel_Main.Width / (PicModel.STW_B + _l_interval) + 1;
                CalculateCoord_Big();
            }
            else if (showModel == PicShowModel.Small)
            {
                _lineNum = panel_Main.Width / (100 + _l_interval) + 1;
                CalculateCoord_Small();
            }
            else
            {
                _lineNum = panel_Main.Width / (100 + _l_interval) + 1;
                CalculateCoord_List();
            }
            // Short content gives a negative limit; the view then stays at the top.
            _scrollValue = Math.Max(_scrollValue, 0);
            myScrollBar_Pic.Max = Math.Max(_scrollMaxValue, 0);
        }


        /// <summary>
        /// 计算坐标-大图
        /// </summary>
        private void CalculateCoord_Big()
        {
            // Large-tile layout: tiles fill rows left to right starting at x 25, each tile STW_B
            // wide with a 25 gap, and each new row moves down by STH_B plus 55.
            _maxHeight = (int)Graphics.FromHwnd(Handle).VisibleClipBounds.Height;
            _maxWidth = panel_Main.Width - 20;

            // At least one column even when the area is narrower than a tile.
            int maxColCount = Math.Max((_maxWidth - 30) / (PicModel.STW_B + _l_interval), 1);
            int i_coordX = _l_interval;
            // DrawPic_Big draws a large tile 140 above its LY, so the first row starts 10 below
            // the top of the picture area.
            int i_coordY = 150;
            int j = 0;
            _startIndex = 0;
            // An empty list leaves _endIndex at -1, so the loops from _startIndex to _endIndex
            // draw and hit-test nothing.
            _endIndex = -1;
            for (int i = 0; i < picList.Count; i++)
            {
                _endIndex = i;
                picList[i].LX = i_coordX;
                picList[i].LY = i_coordY;
                if (j < maxColCount - 1)
                {
                    j++;
                    i_coordX += _l_interval + PicModel.STW_B;
                }
                else
                {
                    j = 0;
                    i_coordX = _l_interval;
                    // The row step is added only when another item follows, so i_coordY ends at
                    // the last row's LY.
                    if (i + 1 < picList.Count)
                    {
                        i_coordY += 55 + PicModel.STH_B;
                    }
                }
            }
            myScrollBar_Pic.Visible = i_coordY + PicModel.STH_B + 55 > panel_Main.Height;

            // The scroll limit is the bottom of the last row minus the panel height plus 65; when
            // the content is short the result is negative, which CalculateCoord lifts to 0.
            _scrollMaxValue = i_coordY + PicModel.STH_B + 55 - panel_Main.Height + 45 + 20;
            // Pulls the current offset back when the content has shrunk below it.
            if (_scrollMaxValue <= _scrollValue)
            {
                _scrollValue = _scrollMaxValue;
            }
            
            if (myScrollBar_Pic.Visible)
            {
                this.myLineControl1.Visible = true;
                this.myLineControl2.Visible = true;
                this.myLineControl3.Visible = true;
            }
            else
            {
                this.myLineControl1.Visible = false;
                this.myLineControl2.Visible = false;
                this.myLineControl3.Visible = false;
            }
            
        }

        /// <summary>
        /// 计算坐标-小图
        /// </summary>
        private void CalculateCoord_Small()
        {
            // Small-tile layout with 100-pixel tiles and 155 between rows; with the designer panel
            // width of 382 there are (362 - 30) / 125 = 2 columns.
            _maxHeight = (int)Graphics.FromHwnd(Handle).VisibleClipBounds.Height;
            _maxWidth = panel_Main.Width - 20;
            int maxColCount = Math.Max((_maxWidth - 30) / (100 + _l_interval), 1);
            int i_coordX = _l_interval;
            // Small tiles are drawn 75 above their LY.
            int i_coordY = 85;
            int j = 0;
            _startIndex = 0;
            _endIndex = -1;
            for (int i = 0; i < picList.Count; i++)
            {
                _endIndex = i;
                picList[i].LX = i_coordX;
                picList[i].LY = i_coordY;
                if (j < maxColCount - 1)
                {
                    j++;
                    i_coordX += _l_interval + 100;
                }
                else
                {
                    j = 0;
                    i_coordX = _l_interval;
                    if (i + 1 < picList.Count)
                    {
                        i_coordY += 55 + 100;
                    }
                }
            }
            myScrollBar_Pic.Visible = i_coordY + 100 + 55 > panel_Main.Height;

            // For 5 pictures the rows sit at LY 85, 240 and 395, so the limit is 395 + 155 - 361 +
            // 65 = 254 with the designer panel height of 361.
            _scrollMaxValue = i_coordY + 100 + 55 - panel_Main.Height+45 + 20;
            if (_scrollMaxValue <= _scrollValue)
            {
                _scrollValue = _scrollMaxValue;
            }
            
            // Sets the vertical line's value from the scroll bar value plus the client height less
            // 160.
            this.myLineControl2.Value = myScrollBar_Pic.Value + _height - 160;
            if (myScrollBar_Pic.Visible)
            {
                this.myLineControl1.Visible = true;
                this.myLineControl2.Visible = true;
                this.myLineControl3.Visible = true;
            }
            else
            {
                this.myLineControl1.Visible = false;
                this.myLineControl2.Visible = false;
                this.myLineControl3.Visible = false;
            }
            
        }

        /// <summary>
        /// 计算坐标-列表
        /// </summary>
        private void CalculateCoord_List()
        {
            // List layout: one 35-pixel row per picture after a 35-pixel header, so LY is 35, 70,
            // 105 and so on; the list mode keeps LX as it was.
            _maxHeight = (int)Graphics.FromHwnd(Handle).VisibleClipBounds.Height;
            _maxWidth = panel_Main.Width - 20;
            int i_coordY = 35;
            _startIndex = 0;
            _endIndex = -1;
            for (int i = 0; i < picList.Count; i++)
            {
                _endIndex = i;
                picList[i].LY = i_coordY;
                i_coordY += 35;
            }
            // With the designer panel height of 361 the scroll bar shows from 9 pictures on, since
            // 35 + 9 × 35 + 35 = 385 exceeds 361 while 8 pictures give 350.
            myScrollBar_Pic.Visible = i_coordY + 35 > panel_Main.Height;
            // For 10 pictures the limit is 385 + 35 - 361 + 35 = 94.
            _scrollMaxValue = i_coordY + 35-  panel_Main.Height + 15 + 20;
            this.myLineControl2.Value = myScrollBar_Pic.Value + _height - 160;
            if (myScrollBar_Pic.Visible)
            {
                this.myLineControl1.Visible = true;
                this.myLineControl2.Visible = true;
                this.myLineControl3.Visible = true;
            }
            else
            {
                this.myLineControl1.Visible = false;
                this.myLineControl2.Visible = false;
                this.myLineControl3.Visible = false;
            }
            if (_scrollMaxValue <= _scrollValue)
            {
                _scrollValue = _scrollMaxValue;
            }

        }



        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        private void DrawFrame(Graphics g)
        {
            // Only the small and list modes have a frame: small tiles get a band from y 36 to 146
            // behind the first row, and the list gets filled index and name columns with a rule
            // under the 35-pixel header. Large tiles draw none.
            switch (showModel)
            {
                case PicShowModel.Small:
                    g.FillRectangle(imgInfoBgBrush, 0, 36, panel_Main.Width, 110);
                    g.DrawRectangle(defPen, 0, 36 - 1, panel_Main.Width - 1, 110 + 1);
                    break;
                case PicShowModel.List:
                    g.FillRectangle(imgInfoBgBrush, 107, 0, 44, panel_Main.Height);
                    g.FillRectangle(imgInfoBgBrush, 157, 0, 195, panel_Main.Height);
                    g.DrawRectangle(defPen, 107 - 1, 0, 44, panel_Main.Height);
                    g.DrawRectangle(defPen, 157 - 1, 0, 195, panel_Main.Height);
                    g.DrawRectangle(defPen, 0, 35, panel_Main.Width - 1, 0);
                    break;
            }
        }

        /// <summary>
        /// 绘制每一张图片
        /// </summary>
        /// <param name="g"></param>
        private void DrawPic(Graphics g)
        {
            // Draws only the items from _startIndex to _endIndex; the small mode also uses
            // DrawPic_Big, which picks its own offsets from showModel.
            for (int i = _startIndex; i <= _endIndex; i++)
            {
                switch (showModel)
                {
                    case PicShowModel.Big:
                        DrawPic_Big(g, picList[i], i);
                        break;
                    case PicShowModel.Small:
                        DrawPic_Big(g, picList[i], i);
                        break;
                    case PicShowModel.List:
                        DrawPic_List(g, picList[i], i);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws one tile: the image fitted into STW_B by STH_B - 10 and centred in the tile, a
        /// 30-pixel caption band with the name below it, and an outline coloured by State.
        /// </summary>
        private void DrawPic_Big(Graphics g, PicModel pic, int index)
        {
            if (pic.Pic == null)
            {
                // Large and small tiles load the image only when none is cached yet, from the
                // number before the last dot in PicName, so that part must parse as an int, or
                // int.Parse throws.
                pic.Pic = Serial.ReadProColorValues(int.Parse(pic.PicName.Substring(0, pic.PicName.LastIndexOf('.'))));
            }

            // The tile top is LY - y_value + 30, that is LY minus 140 (large) or 75 (small) minus
            // the scroll offset, the same box the mouse hit tests use.
            int y_value = (showModel == PicShowModel.Big ? 170 : 105) + _scrollValue;
            Rectangle rect = GetImgRect(new Rectangle(0, 0, PicModel.STW_B, PicModel.STH_B-10),pic.Pic);

            // Centring offsets are half the spare width and height; for a 40-wide image in a
            // 100-wide tile the image starts 30 pixels in from LX.
            Rectangle destRect = new Rectangle(pic.LX + (PicModel.STW_B - rect.Width) / 2, pic.LY - y_value + 30 + (PicModel.STH_B - rect.Height) / 2, rect.Width, rect.Height);
            g.DrawImage(pic.Pic, destRect, rect, GraphicsUnit.Pixel);
            
            // Caption colour follows State: default background for 0, orange for 1 (selected) and
            // light blue for 2 (hovered).
            g.FillRectangle(pic.State == 0 ? imgInfoBgBrush : new SolidBrush(pic.State == 1 ? Color.FromArgb(230, 167, 122) : Color.FromArgb(167, 207, 241)), pic.LX,
                pic.LY - y_value + 30 + PicModel.STH_B, PicModel.STW_B, 30);
            g.DrawString(pic.PicName, new Font("微软雅黑", 10), imgNameBrush, new RectangleF(pic.LX, pic.LY - y_value + 30 + PicModel.STH_B+5, PicModel.STW_B, 20), sf);
            if (pic.State == 0)
            {
                g.DrawRectangle(defPen, pic.LX, pic.LY - y_value + 30, pic.sw, pic.sh);
            }
            else
            {
                g.DrawRectangle(pic.State == 1 ? selPen : mouseMovePen, pic.LX, pic.LY - y_value + 30, pic.sw, pic.sh);
            }
        }

        /// <summary>
        /// Draws one list row: a row fill coloured by State, the thumbnail fitted into 100 by 28 at
        /// x 3, the 1-based list position and the file name in their columns.
        /// </summary>
        private void DrawPic_List(Graphics g, PicModel pic, int index)
        {
            if (pic.Pic == null)
            {
                // As in DrawPic_Big, a missing bitmap is loaded from the number before the last
                // dot in PicName, which must parse as an int.
                pic.Pic = Serial.ReadProColorValues(int.Parse(pic.PicName.Substring(0, pic.PicName.LastIndexOf('.'))));
            }

            //各列区域
            RectangleF indexColumn = new RectangleF(107, pic.LY - _scrollValue + 8, 44, 20);
            RectangleF nameColumn = new RectangleF(157, pic.LY - _scrollValue + 8, 195, 20);

            Rectangle rect = GetImgRect(new Rectangle(0, 0, 100, 28), pic.Pic);

            Rectangle destRect = new Rectangle(3 + (100 - rect.Width) / 2, pic.LY - _scrollValue + 1 +  (28-rect.Height)/2, rect.Width, rect.Height);
            // When the item's stored Width or Height is 0, the source rectangle takes those zero
            // sizes and the colour of the bitmap's top-left pixel is made transparent.
            if (pic.Width == 0 || pic.Height == 0)
            {
                rect = new Rectangle(0, 0, pic.Width, pic.Height);
                pic.Pic.MakeTransparent(pic.Pic.GetPixel(0, 0));
            }
            g.FillRectangle(pic.State == 0 ? new SolidBrush(Color.White) :
            new SolidBrush(pic.State == 1 ? Color.FromArgb(230, 167, 122) : Color.FromArgb(167, 207, 241)), 1,
            pic.LY - _scrollValue + 1, panel_Main.Width , 35);

            g.DrawRectangle(defPen, 107, pic.LY - _scrollValue, 594-107, 2);
            g.DrawRectangle(defPen, 107, pic.LY - _scrollValue, 0, 34);
            g.DrawImage(pic.Pic, destRect, rect, GraphicsUnit.Pixel);

            // The number shown is the item's position in picList plus one, found by IndexOf.
            g.DrawString((picList.IndexOf(pic) + 1).ToString(), new Font("微软雅黑", 10), new SolidBrush(Color.Black), indexColumn, sf);
            g.DrawString(pic.PicName, new Font("微软雅黑", 10), new SolidBrush(Color.Black), nameColumn, sf);
        }

        /// <summary>
        /// Returns a rectangle at the origin giving how much of the image to draw into the box; the
        /// callers use it both as the source area and as the drawn size, so an image larger than
        /// the box shows its top-left part at full scale.
        /// </summary>
        private Rectangle GetImgRect(Rectangle destRect, Image img)
        {
            int resulW = img.Width;
            int resulH = img.Height;
            // An image that fits in both directions keeps its own size.
            if (img.Width <= destRect.Width && img.Height <= destRect.Height)
            {
                resulW = img.Width;
                resulH = img.Height;
            }
            else
            {
                // When only one side is too large, only that side is cut to the box.
                if (img.Width > destRect.Width && img.Height <= destRect.Height)
                {
                    resulW = destRect.Width;
                    resulH = img.Height;
                }
                else if (img.Width <= destRect.Width && img.Height > destRect.Height)
                {
                    resulW = img.Width;
                    resulH = destRect.Height;
                }
                else
                {
                    // When both sides are too large, the size is brought within the box in two
                    // steps; for a 300 by 80 image in the list's 100 by 28 box, width first
                    // becomes 100, then 80 > 28 gives 100 × 28 / 80 = 35 wide and 28 high, and 35
                    // needs no further cut.
                    resulW = destRect.Width;
                    resulH = img.Height;
                    if (resulH > destRect.Height)
                    {
                        resulW = (int)(1f * resulW * destRect.Height / resulH);
                        resulH = destRect.Height;
                    }
                    if (resulW > destRect.Width)
                    {
                        resulH = (int)(1f * resulH * destRect.Width / resulW);
                        resulW = destRect.Width;
                    }
                }
            }
            return new Rectangle(0, 0, resulW, resulH);
        }
        #endregion
    }
}
