/*
 * Shows the project's pages as a vertical, scrollable strip of scaled thumbnails, each with a name
 * bar above it, and lets the user select, step through, delete and load them. CalculateCoord,
 * CalculatePageSize_Page and HideScroll lay out the strip and write each page's name and thumbnail
 * rectangles back into the page objects. The DrawPage overloads and RefreshCurrPage then read
 * those stored rectangles, so layout has to run before drawing. selectIndex, mouseMoveIndex and
 * the scroll offset are shared by the keyboard handlers, the drawing and the auto-scroll timers.
 * Adding and deleting pages go through the project history, and a background worker regenerates
 * thumbnails while reporting progress.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using INFOTYPE = ZenneTro.FormLanguage.INFOTYPE;
using ZenneTro;
using ZenneTro.ZenneTroPage;
using MsgControl = ZenneTro.ATKMessageBox;
using PageInfo = ZenneTro.ZenneTroPage.ATKPageUIList;
using ProjectInfo = ZenneTro.ProjectInfo;
using FunctionInterface = ZenneTro.FunctionInterface;
using UI = ZenneTro.UI;


namespace HMI.From.FormChild
{
    public partial class PageManageForm : WeifenLuo.WinFormsUI.Docking.DockContent, ZenneTro.FunctionInterface.IPageUIMessage
    {
        #region   变量定义


        /// <summary>
        /// 选择的Page索引
        /// </summary>
        private int selectIndex = 0;
        /// <summary>
        /// 鼠标移动的Page索引
        /// </summary>
        private int mouseMoveIndex = -1;
        /// <summary>
        /// 鼠标操作状态
        /// </summary>
        private MoustOperateState mousestate=MoustOperateState.None;
        /// <summary>
        /// 鼠标左键按下时 - 页面选择
        /// </summary>
        private Point p_mouse_page = new Point();
        private Point p_page = new Point();
        /// <summary>
        /// 鼠标在子画面框左键按下的位置
        /// </summary>
        private Point p_mouse_down = new Point();
        /// <summary>
        /// 鼠标在子画面框左键按下的时间
        /// </summary>
        private System.DateTime dt_mouse_down = DateTime.Now;
        /// <summary>
        /// 实时父画面 宽
        /// </summary>
        private int p_RWidth = 0;
        /// <summary>
        /// 实时父画面 高
        /// </summary>
        private int p_RHeight = 0;
        /// <summary>
        /// 父画面 宽
        /// </summary>
        private int p_width = 0;
        /// <summary>
        /// 父画面 高
        /// </summary>
        private int p_height = 0;
       
        /// <summary>
        /// 最大的父画面高度
        /// </summary>
        private int maxHeight=0;
        /// <summary>
        /// 滚动条的当前值
        /// </summary>
        private int _scrollValue = 0;
        /// <summary>
        /// 滚动条的最大值
        /// </summary>
        private int _scrollMaxValue = 0;
        /// <summary>
        /// 父画面名称的高度
        /// </summary>
        int pageNameHeight = 15;
        System.Drawing.SolidBrush pageNameBrush = new SolidBrush(Color.White);
        System.Drawing.SolidBrush pageNameBgBrush = new SolidBrush(Color.DarkGray);
        System.Drawing.StringFormat sf = new StringFormat();
        /// <summary>
        /// Width at the right of the control that the thumbnail strip leaves out; layout scales the
        /// pages to the control width minus this value.
        /// </summary>
        int bar_width = 150;
        Rectangle bar_Rect = new Rectangle();
        /// <summary>
        /// Outline for pages that are neither selected nor hovered: a 4-pixel grey line with alpha
        /// 20, so it is barely visible.
        /// </summary>
        System.Drawing.Pen defPen = new Pen(Color.FromArgb(20, 124, 124, 124), 4);
        System.Drawing.Pen selPen = new Pen(Color.Blue, 2);
        System.Drawing.Pen mouseMovePen = new Pen(Color.FromArgb(255, 231, 162), 2);
        /// <summary>
        /// Replaced by NewProject when the main form accepts a new project; pageList reads through
        /// it, so it must be non-null before any layout or drawing.
        /// </summary>
        private ProjectInfo.ProjectManage project = null;
        private HMI.MainFrom main;
        /// <summary>
        /// The worker checks its DownProTextFlag to stop early, the completed handler reports to
        /// it, and NewProject casts it to UI.EditForm.
        /// </summary>
        private ZenneTro.FunctionInterface.IUpdateInfo update;
        /// <summary>
        /// Not cached: each access goes through project.Current, so it follows whichever project is
        /// current at that moment.
        /// </summary>
        private PageInfoList pageList
        {
            get
            {
                return project.Current.ManagePageList.AllPageUIList;
            }
        }
        public bool PageRefreshFlag = false; //主画面刷新ui检测标志位
        /// <summary>
        /// No clamping happens here; the auto-scroll timers clamp the offset themselves.
        /// </summary>
        private int scrollValue
        {
            get { return _scrollValue; }
            set { _scrollValue = value; }
        }
        private int scrollMaxValue
        {
            get { return _scrollMaxValue; }
            set
            {
                // Negative values are stored as 0; e.g. maxHeight 400 in a 600-pixel control gives
                // 400-600+100 = -100, which is stored as 0.
                _scrollMaxValue = value <= 0 ? 0 : value;
            }
        }
        /// <summary>
        /// 添加按钮的高度
        /// </summary>
        private int pic_addheight
        {
            // Added to the content height in CalculatePageSize_Page, so the scrollable height also
            // includes room for the add-page picture.
            get
            {
                return pic_AddPage.Height;
            }
        }
        #endregion

        #region   自定义函数


        /// <summary>
        /// 在Page上按下Enter对Page进行操作
        /// </summary>
        private void KeyDown_Enter()
        {
            // When the rename button is visible, Enter confirms the rename; otherwise it runs the
            // move-up handler. Both handlers are called with null sender and arguments.
            if (btn_ResPageName.Visible)
            {
                this.btn_ResPageName_Click(null, null);
            }
            else
            {
                this.btn_PageMoveUp_Click(null, null);
            }
        }
        /// <summary>
        /// 在Page上按上下箭头键对Page进行操作
        /// </summary>
        private void KeyDown_UP()
        {
            // A null PrevPage means the top of the list has been reached; otherwise the index
            // moves up by one and PosCurSelect scrolls to it.
            PageInfo prevPage = this.pageList.PrevPage(this.selectIndex);
            if (prevPage == null) return;
            this.selectIndex--;
            PosCurSelect();
        }
        private void KeyDown_Down()
        {
            PageInfo nextPage = this.pageList.NextPage(this.selectIndex);
            if (nextPage == null) return;
            this.selectIndex++;
            PosCurSelect();
        }
        /// <summary>
        /// 在Page上按Del对Page进行操作
        /// </summary>
        private void KeyDown_Del()
        {
            // Any index at or below 1, including a negative one, stops here with a warning.
            if (this.selectIndex <= 1) //Page的前两个页面不能删除
            {
                MsgControl.ShowWarning(INFOTYPE.DelPageFault_2);
                return;
            }
            string msg = FormLanguage.GetLanguageText(FormLanguage.INFOTYPE.DelPageMsgBox);
            // The localized prompt carries a {0} placeholder, which is replaced directly with the
            // page name rather than passed through string.Format.
            msg = msg.Replace("{0}", this.pageList[this.selectIndex].Name);
            if (MessageBox.Show(msg, "HMI Designer", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            this.pageList.DelPage(this.selectIndex);
            // Deleting the last page would leave the index past the end; e.g. with 5 pages and
            // index 4, the count drops to 4 and the selection becomes 3.
            if (this.selectIndex >= this.pageList.PageCount) this.selectIndex--;
            this.Refresh();
        }
        /// <summary>
        /// Maps a client y to a page index. It adds the scroll offset, then walks cumulative row
        /// heights (GetY gap, name bar, thumbnail) until it finds the row containing y. It returns
        /// -1 past the last row or on any exception. Both bounds are inclusive, so a y exactly on a
        /// boundary belongs to the earlier page.
        /// </summary>
        private int GetIndex(int y)
        {
            try
            {
                y = y + this.scrollValue;
                int totalHeight = 0;

                for (int index = 0; index < this.pageList.PageCount; index++)
                {
                    int height = totalHeight + GetY(index) + this.pageNameHeight + this.pageList[index].RectangleBounds.Height;
                    if (y >= totalHeight && y <= height)
                    {
                        return index;
                    }
                    totalHeight = height;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        private int GetY(int index)
        {
            // Half the thumbnail height times the share by which p_RWidth falls short of the
            // page's own width; e.g. height 200, p_RWidth 150 and page width 800 give
            // 200*(1-0.1875)/2 = 81.
            return (int)((this.pageList[index].RectangleBounds.Height * (1.0 - p_RWidth / (float)this.pageList[index].size.Width)) / 2.0);
        }

        /// <summary>
        /// 改变当前Page的位置,以显示出当前选择（MouseWheelEvent中调用）
        /// </summary>
        private void PosCurSelect()
        {
            // A negative selection leaves the scroll offset unchanged.
            if (selectIndex < 0) return;
            int height = 0;

            // Sums the rows (gap, name and thumbnail) of every page up to and including the
            // selected one.
            for (int i = 0; i <= this.selectIndex; ++i)
            {
                height = height + this.GetY(i) + this.pageNameHeight + this.pageList[i].RectangleBounds.Height;
            }
            // Subtracting the selected thumbnail's own height leaves the offset of that
            // thumbnail's top edge, so the selected thumbnail is scrolled to the top of the view.
            height = height - this.pageList[this.selectIndex].RectangleBounds.Height;

            // Offsets under 20 pixels snap to 0, so selecting the first page shows the strip from
            // its very top instead of a few pixels in.
            if (height < 20) height = 0;
            this.scrollValue = (height);
            MouseMove_None(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
        }
        /// <summary>
        /// 计算坐标
        /// </summary>
        private void CalculateCoord()
        {
            // With no pages nothing is computed, and p_width and p_height keep their previous
            // values.
            if (this.pageList.PageCount <= 0) return;
            this.p_width = this.Width - this.bar_width;
            // Keeps the screen's aspect ratio, multiplying before dividing; e.g. control width 450
            // gives p_width 300, and an 800x480 screen gives 300*480/800 = 180.
            this.p_height = this.p_width * this.project.Current.HBFSet.Height / this.project.Current.HBFSet.Width;
        }

        /// <summary>
        /// 更新滚动条
        /// </summary>
        private void HideScroll()
        {
            // Uses maxHeight from the last CalculatePageSize_Page run. When all rows fit, the bar
            // is hidden and the offset is reset, so no row stays scrolled out of reach.
            if (this.maxHeight <= this.Height)
            {
                ScrollBar_Page.Visible = false;
                this.scrollValue = 0;
                this.scrollMaxValue = 0;
            }
            else
            {
                ScrollBar_Page.Visible = true;
            }
        }

        /// <summary>
        /// 计算当前父画面的坐标矩形
        /// </summary>
        private void CalculatePageSize_Page()
        {
            // One scale factor, the strip width over the screen width, serves both axes, so
            // thumbnails keep their proportions; e.g. width 450, bar_width 150 and an 800-pixel
            // screen give w = 0.375.
            float w = (float)(this.Width - this.bar_width) / (float)this.project.Current.HBFSet.Width;
            float h = w;
            p_RWidth = (int)(this.project.Current.HBFSet.Width * w);
            p_RHeight= (int)(this.project.Current.HBFSet.Height * h);

            // Rows start at minus the scroll offset, so the stored rectangles are in client
            // coordinates for the current scroll position.
            int totalHeight = -this.scrollValue;

            maxHeight = 0;
            for (int index = 0; index < this.pageList.PageCount; index++)
            {
                int screenwidth = this.project.Current.HBFSet.Width;
                int screenheight = this.project.Current.HBFSet.Height;
                int rWidth = (int)(screenwidth * w);
                // Thumbnail height follows the page's own height, while its width follows the
                // screen width.
                int height = (int)(this.pageList[index].size.Height * w);

                // Centers the thumbnail in the strip. Because rWidth is the strip width up to
                // rounding, x is normally 0.
                int x = (this.Width - this.bar_width - rWidth) / 2;
                // Since rWidth/screenwidth equals w, the gap above a thumbnail shrinks as the
                // strip widens; e.g. w = 0.375 and height 180 give (int)(180*0.625)/2 = 56.
                int y = (int)(height * (1.0 - rWidth / (float)screenwidth)) / 2;
                // The name bar spans the full strip width at the top of the row; the thumbnail
                // follows below it after the gap.
                this.pageList[index].NameRectangleBounds = new Rectangle(new Point(0, totalHeight), new Size(this.Width - this.bar_width, this.pageNameHeight));

                this.pageList[index].RectangleBounds = new Rectangle(new Point(x, totalHeight + y + this.pageNameHeight), new Size(rWidth, height));
                totalHeight += y + this.pageNameHeight + this.pageList[index].RectangleBounds.Height;
                // Sums the same amounts as totalHeight but starts from 0, so it holds the
                // unscrolled content height.
                this.maxHeight += y + this.pageNameHeight + this.pageList[index].RectangleBounds.Height;
            }
            this.maxHeight = this.maxHeight + this.pic_addheight;
            // The extra 100 pixels let the last row scroll past the bottom edge; the setter turns
            // a negative result into 0.
            this.scrollMaxValue = this.maxHeight - this.Height + 100;
        }

        /// <summary>
        /// 绘制所有父画面
        /// </summary>
        /// <param name="g"></param>
        private void DrawPage(Graphics g)
        {
            if (this.pageList.PageCount == 0) return;
            for (int index = 0; index < this.pageList.PageCount; index++)
            {
                this.DrawPage(g, this.pageList[index], index);
            }
        }

        /// <summary>
        /// 绘制单个父画面
        /// </summary>
        /// <param name="g"></param>
        /// <param name="page"></param>
        /// <param name="index"></param>
        private void DrawPage(Graphics g, ZenneTro.ZenneTroPage.ATKPageUIList page, int index)
        {
            // Outline precedence is selected first, then hovered, then default.
            if (this.selectIndex == index)
            {
                g.DrawRectangle(this.selPen, this.pageList[this.selectIndex].RectangleBounds);
            }
            else if (this.mouseMoveIndex == index)
            {
                g.DrawRectangle(this.mouseMovePen, this.pageList[this.mouseMoveIndex].RectangleBounds);
            }
            else
            {
                g.DrawRectangle(this.defPen, this.pageList[index].RectangleBounds);
            }
            // The name is drawn at the thumbnail's X position and one pixel below the top of the
            // name bar.
            g.DrawString(this.pageList[index].Name, this.MStyle.DefFont_13, this.pageNameBrush, this.pageList[index].RectangleBounds.X, this.pageList[index].NameRectangleBounds.Y+1);
            // DrawThumb receives -1 when page is null; the thumbnail itself comes from the list
            // entry at index.
            this.pageList[index].DrawThumb(g, this.Style, page==null?-1:page.ID);
        }

        private void DrawPage(Graphics g, ZenneTro.ZenneTroPage.ATKPageUIList page)
        {
            // Finds the page's position so the index-based highlight rules apply; a negative index
            // skips drawing.
            int index = this.pageList.GetIndex(page);
            if (index < 0) return;
            this.DrawPage(g, page, index);
        }
        /// <summary>
        /// 刷新当前父画面内容，并刷新画布
        /// </summary>
        private void RefreshCurrPage()
        {
            // Invalidates only the current page's area instead of the whole control.
            ZenneTro.ZenneTroPage.ATKPageUIList cpage = this.project.Current.CurPage;
            if (cpage == null) return;

            int index = this.pageList.GetIndex(cpage);
            if (index >= 0 && index < this.pageList.PageCount)
            {
                // Pads the thumbnail by 15 pixels on the left, right and top and by 35 below, so
                // the 4-pixel outline drawn on its edges falls inside the repainted area.
                Rectangle r = new Rectangle(this.pageList[index].RectangleBounds.X - 15,
                    this.pageList[index].RectangleBounds.Y - 15,
                    this.pageList[index].RectangleBounds.Width + 30,
                    this.pageList[index].RectangleBounds.Height + 25 * 2);
                this.Invalidate(r);
            }
        }
        #endregion
        #region   事件定义
        /// <summary>
        /// 子画面管理窗口构造函数
        /// </summary>
        /// <param name="mainFrom">主Form=》HMI.MainFrom类对象</param>
        /// <param name="update">系统定义委托=》IUpdateInfo类对象</param>
        public PageManageForm(MainFrom mainFrom,FunctionInterface.IUpdateInfo update)
        {
            InitializeComponent();
            this.main = mainFrom;
            // The main form's project is stored here, so switching projects goes through
            // NewProject for the strip to follow.
            this.project = mainFrom.Project;
            this.update = update;
            sf.Alignment = sf.LineAlignment = StringAlignment.Center;
        }
        #endregion
        #region   Page控件按钮和事件响应函数

        /// <summary>
        /// 调入父画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LoadPage_Click(object sender, EventArgs e)
        {
            // Uses the strip position that the keyboard handlers and SelectPage maintain.
            this.project.Current.PageOpreation.LoadPageFromExpansion(this.selectIndex);
        }
        #endregion
        #region   父画面管理主体功能函数 - 添加、删除、更改图片大小和刷新等 ///


        /// <summary>
        /// 添加新的父画面
        /// </summary>
        /// <param name="page"></param>
        public void AddPage(ZenneTro.ZenneTroPage.ATKPageUIList page)
        {
            // Only records the addition by UID in the project history; AddPage_Init does the
            // layout and thumbnail work.
            this.project.Current.history.Action_AddPage(page.UID);
        }
        public void AddPage_Init(ZenneTro.ZenneTroPage.ATKPageUIList page)
        {
            // Order matters: CalculatePageSize_Page sets p_RWidth, p_RHeight and maxHeight, which
            // HideScroll and single_UpDateThumb_Page then read.
            this.CalculateCoord();
            this.CalculatePageSize_Page();
            this.HideScroll();
            single_UpDateThumb_Page(page);
            this.Refresh();
        }
        /// <summary>
        /// 删除父画面
        /// </summary>
        /// <param name="page"></param>
        public void DelPage(ZenneTro.ZenneTroPage.ATKPageUIList page)
        {
            // Like AddPage, this only records the deletion by UID in the history.
            this.project.Current.history.Action_DelPage(page.UID);
        }
        /// <summary>
        /// 更改名称
        /// </summary>
        /// <param name="page"></param>
        public void UpdatePageName(ZenneTro.ZenneTroPage.ATKPageUIList page)
        {
        }
        private void single_UpDateThumb_Page(ATKPageUIList page)
        {
            // The thumbnail is rendered at the current scaled screen size. CalculatePageSize_Page
            // must run first so that p_RWidth and p_RHeight are set.
            Rectangle updateRect = new Rectangle(0, 0, p_RWidth, p_RHeight);
            ZenneTro.Forms.HBF_UIChooseManageForm.UpdateThumb(project.Current.HBFSet, page, updateRect, 50, true, this.Style);
            // The page is marked modified after every regeneration, including those done by the
            // background worker.
            page.Modified = true;
        }
        /// <summary>
        /// 选择父画面
        /// </summary>
        /// <param name="page"></param>
        public void SelectPage(ZenneTro.ZenneTroPage.ATKPageUIList page)
        {
            // PosCurSelect scrolls the new selection to the top of the view, and Refresh repaints
            // the highlights.
            int index = this.pageList.GetIndex(page);
            this.selectIndex = index;
            this.PosCurSelect();
            this.Refresh();
        }

        /// <summary>
        /// 刷新页面名称
        /// </summary>
        public void RefreshPageName()
        {
            // Regenerates the whole thumbnail of the current page, not only its name. CurPage must
            // not be null, because its Modified flag is set.
            single_UpDateThumb_Page(this.project.Current.CurPage);
            this.Refresh();
        }
        public void RefreshPage()
        {

        }
        public void ResetRefreshPage()
        {
            this.PageRefreshFlag = true;
        }
        /// <summary>
        /// 返回工程管理实例
        /// </summary>
        /// <returns></returns>
        public ProjectInfo.ProjectManage GetProject()
        {
            return project;
        }
        /// <summary>
        /// 新建一个工程
        /// </summary>
        public void NewProject(ProjectInfo.ProjectManage project)
        {
            // The project is swapped only when RefreshProject(1, project) returns 1. The editor is
            // then told the existing selectIndex, which is not reset, and the cast throws if
            // update is not a UI.EditForm.
            if (main.RefreshProject(1, project) == 1)
            {
                this.project = project;
                ((UI.EditForm)this.update).SelectedChanged(selectIndex);
                this.Refresh();
            }
        }
        /// <summary>
        /// 重置主界面画布
        /// </summary>
        public void ResetSysKb()
        {
            this.main.RefreshProject(2);
        }
        #endregion
        #region    多线程处理 - 刷新父画面UI

        private void bg_RefreshPageUI_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and walks project.PageList, not the pageList property that
            // layout uses.
            if (project.PageList == null) return;
            for (int index = 0; index < project.PageList.PageCount; index++)
            {
                // Clearing update.DownProTextFlag ends the loop early without raising an error.
                if (!update.DownProTextFlag) return;
                single_UpDateThumb_Page(project.PageList[index]);
                // Progress is the share of pages done; e.g. the 3rd of 8 pages reports
                // (int)(300f/8) = 37.
                int per = (int)((index + 1) * 100f / project.PageList.PageCount);
                this.bg_RefreshPageUI.ReportProgress(per);
            }
        }

        private void bg_RefreshPageUI_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BeginInvoke posts the status update to the UI thread without waiting for it.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                this.update.SetProTextInfo(10000);
            }));
        }
        #endregion

        private void timer_AutoScorll_Tick(object sender, EventArgs e)
        {
            try
            {
                int height = Height;
                int acc_move = 0;
                int y = PointToClient(Control.MousePosition).Y > height ? height : PointToClient(Control.MousePosition).Y;
                acc_move = y - height > 0 ? y - height : 0;
                int height_ = (int)(acc_move *2.0* 0.5 + 2);
                this.scrollValue += height_;
                if (this.scrollValue < 0) this.scrollValue = 0;
                // At the limit the offset is clamped and timer_AutoScorll_Up is stopped.
                if (this.scrollValue >= this.scrollMaxValue)
                {
                    this.scrollValue = this.scrollMaxValue;
                    this.timer_AutoScorll_Up.Stop();
                }
            }
            catch
            {
            }
        }
        private void timer_AutoScorll_Down_Tick(object sender, EventArgs e)
        {
            try
            {
                int height = Height;
                int acc_move = 0;
                int y = PointToClient(Control.MousePosition).Y;

                    acc_move = y < 0 ? 0 - y : 0;

                // The step grows with the cursor's distance above the top edge; e.g. y = -30 gives
                // -(30*2.0*0.5) - 2 = -32 pixels per tick, and the step is -2 while the cursor is
                // inside.
                int height_ = (int)(-acc_move * 2.0 * 0.5 - 2);
                this.scrollValue = this.scrollValue + height_;
                // This timer stops itself once the offset reaches 0.
                if (scrollValue <= 0)
                {
                    scrollValue = 0;
                    this.timer_AutoScorll_Down.Stop();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 鼠标操作状态类型
        /// </summary>
        private enum MoustOperateState : int
        {
            None = 0,
            Down_left = 1,
            Down_left_Page = 2,
            Down_right = 3,
            Dow_right_Page = 4,
            Down = 5,
            Move = 6,
            DownMove_Left = 7,
            Up = 8,
        }
    }
}
