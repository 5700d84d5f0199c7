using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenneTro.ZenneTroPage;

namespace HMI.From.FormChild
{
    /// <summary>
    /// The designer part of the page list: its controls, and the painting, mouse and keyboard
    /// handling that lay out, draw, select, scroll and edit the pages through the other part.
    /// </summary>
    partial class PageManageForm
    {
        private IContainer components;
        private PictureBox pic_AddPage;
        private Button btn_PageMoveUp;
        private Button btn_LoadPage;
        private Button btn_ResPageName;
        private TextBox txt_PageName;
        private VScrollBar ScrollBar_Page;
        private BackgroundWorker bg_RefreshPageUI;
        private Timer timer_AutoScorll_Up;
        private Timer timer_AutoScorll_Down;
        private readonly PageStyle MStyle = new PageStyle();

        private PageStyle Style
        {
            get { return MStyle; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pic_AddPage = new PictureBox();
            this.btn_PageMoveUp = new Button();
            this.btn_LoadPage = new Button();
            this.btn_ResPageName = new Button();
            this.txt_PageName = new TextBox();
            this.ScrollBar_Page = new VScrollBar();
            this.bg_RefreshPageUI = new BackgroundWorker();
            this.timer_AutoScorll_Up = new Timer(this.components);
            this.timer_AutoScorll_Down = new Timer(this.components);
            this.SuspendLayout();
            this.pic_AddPage.BorderStyle = BorderStyle.FixedSingle;
            this.pic_AddPage.Size = new Size(40, 40);
            this.pic_AddPage.Name = "pic_AddPage";
            this.pic_AddPage.Click += new EventHandler(this.pic_AddPage_Click);
            this.pic_AddPage.Paint += new PaintEventHandler(this.pic_AddPage_Paint);
            this.btn_PageMoveUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_PageMoveUp.Location = new Point(170, 10);
            this.btn_PageMoveUp.Size = new Size(100, 26);
            this.btn_PageMoveUp.Name = "btn_PageMoveUp";
            this.btn_PageMoveUp.Text = "上移";
            this.btn_PageMoveUp.Click += new EventHandler(this.btn_PageMoveUp_Click);
            this.btn_LoadPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_LoadPage.Location = new Point(170, 42);
            this.btn_LoadPage.Size = new Size(100, 26);
            this.btn_LoadPage.Name = "btn_LoadPage";
            this.btn_LoadPage.Text = "调入父画面";
            this.btn_LoadPage.Click += new EventHandler(this.btn_LoadPage_Click);
            this.btn_LoadPage.Click += new EventHandler(this.Pages_Changed);
            this.btn_ResPageName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_ResPageName.Location = new Point(170, 74);
            this.btn_ResPageName.Size = new Size(100, 26);
            this.btn_ResPageName.Name = "btn_ResPageName";
            this.btn_ResPageName.Text = "更改名称";
            this.btn_ResPageName.Visible = false;
            this.btn_ResPageName.Click += new EventHandler(this.btn_ResPageName_Click);
            this.txt_PageName.Name = "txt_PageName";
            this.txt_PageName.Visible = false;
            this.ScrollBar_Page.Dock = DockStyle.Right;
            this.ScrollBar_Page.Name = "ScrollBar_Page";
            this.ScrollBar_Page.Visible = false;
            this.ScrollBar_Page.Scroll += new ScrollEventHandler(this.ScrollBar_Page_Scroll);
            this.bg_RefreshPageUI.WorkerReportsProgress = true;
            this.bg_RefreshPageUI.DoWork += new DoWorkEventHandler(this.bg_RefreshPageUI_DoWork);
            this.bg_RefreshPageUI.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bg_RefreshPageUI_RunWorkerCompleted);
            this.timer_AutoScorll_Up.Interval = 50;
            this.timer_AutoScorll_Up.Tick += new EventHandler(this.timer_AutoScorll_Tick);
            this.timer_AutoScorll_Up.Tick += new EventHandler(this.Pages_Changed);
            this.timer_AutoScorll_Down.Interval = 50;
            this.timer_AutoScorll_Down.Tick += new EventHandler(this.timer_AutoScorll_Down_Tick);
            this.timer_AutoScorll_Down.Tick += new EventHandler(this.Pages_Changed);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(60, 60, 60);
            this.ClientSize = new Size(300, 600);
            this.Controls.Add(this.pic_AddPage);
            this.Controls.Add(this.btn_PageMoveUp);
            this.Controls.Add(this.btn_LoadPage);
            this.Controls.Add(this.btn_ResPageName);
            this.Controls.Add(this.txt_PageName);
            this.Controls.Add(this.ScrollBar_Page);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight
                | WeifenLuo.WinFormsUI.Docking.DockAreas.Float;
            this.DoubleBuffered = true;
            this.Name = "PageManageForm";
            this.Text = "子画面管理";
            this.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.project == null)
            {
                return;
            }
            if (this.PageRefreshFlag && !this.bg_RefreshPageUI.IsBusy)
            {
                this.PageRefreshFlag = false;
                this.bg_RefreshPageUI.RunWorkerAsync();
            }
            this.CalculateCoord();
            this.CalculatePageSize_Page();
            this.HideScroll();
            if (this.scrollValue > this.scrollMaxValue)
            {
                this.scrollValue = this.scrollMaxValue;
                this.CalculatePageSize_Page();
            }
            this.ScrollBar_Page.Maximum = this.scrollMaxValue + this.ScrollBar_Page.LargeChange - 1;
            this.ScrollBar_Page.Value = this.scrollValue;
            this.pic_AddPage.Location = new Point((this.Width - this.bar_width - this.pic_AddPage.Width) / 2,
                this.maxHeight - this.pic_AddPage.Height - this.scrollValue);
            this.DrawPage(e.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        private void pic_AddPage_Paint(object sender, PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, "+", this.MStyle.DefFont_13, this.pic_AddPage.ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// 添加新的父画面 at the end of the list, and opens it.
        /// </summary>
        private void pic_AddPage_Click(object sender, EventArgs e)
        {
            if (this.project == null)
            {
                return;
            }
            ATKPageUIList page = this.pageList.AddPage(this.project.Current.HBFSet);
            this.AddPage(page);
            this.AddPage_Init(page);
            this.SelectPage(page);
            this.OpenSelected();
        }

        private void btn_PageMoveUp_Click(object sender, EventArgs e)
        {
            if (this.project == null || this.selectIndex <= 0 || this.selectIndex >= this.pageList.PageCount)
            {
                return;
            }
            ATKPageUIList page = this.pageList[this.selectIndex];
            this.pageList.Pages.RemoveAt(this.selectIndex);
            this.pageList.Pages.Insert(--this.selectIndex, page);
            this.Refresh();
        }

        /// <summary>
        /// Ends the rename that a double click on a page started.
        /// </summary>
        private void btn_ResPageName_Click(object sender, EventArgs e)
        {
            if (this.txt_PageName.Text.Trim().Length > 0 && this.selectIndex >= 0 && this.selectIndex < this.pageList.PageCount)
            {
                this.pageList[this.selectIndex].Name = this.txt_PageName.Text.Trim();
                this.UpdatePageName(this.pageList[this.selectIndex]);
            }
            this.txt_PageName.Visible = false;
            this.btn_ResPageName.Visible = false;
            this.Focus();
            this.Refresh();
        }

        private void Pages_Changed(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void ScrollBar_Page_Scroll(object sender, ScrollEventArgs e)
        {
            this.scrollValue = e.NewValue;
            this.Refresh();
        }

        /// <summary>
        /// The selected page is opened on the canvas.
        /// </summary>
        private void OpenSelected()
        {
            ((ZenneTro.UI.EditForm)this.update).SelectedChanged(this.selectIndex);
        }

        /// <summary>
        /// Hover: the page under the mouse is framed.
        /// </summary>
        private void MouseMove_None(MouseEventArgs e)
        {
            this.mouseMoveIndex = this.GetIndex(e.Y);
            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            if (this.project == null || e.X > this.Width - this.bar_width)
            {
                return;
            }
            int index = this.GetIndex(e.Y);
            if (index < 0)
            {
                return;
            }
            this.mousestate = MoustOperateState.Down_left_Page;
            this.p_mouse_down = e.Location;
            this.dt_mouse_down = DateTime.Now;
            this.selectIndex = index;
            if (e.Clicks == 2)
            {
                // A double click renames the page in place.
                Rectangle r = this.pageList[index].NameRectangleBounds;
                this.txt_PageName.SetBounds(r.X, r.Y, r.Width, r.Height);
                this.txt_PageName.Text = this.pageList[index].Name;
                this.txt_PageName.Visible = true;
                this.btn_ResPageName.Visible = true;
                this.txt_PageName.Focus();
            }
            this.OpenSelected();
            this.Refresh();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.project == null)
            {
                return;
            }
            // Held below or above the list, the view scrolls on by itself.
            if (this.mousestate == MoustOperateState.Down_left_Page && e.Y > this.Height)
            {
                this.timer_AutoScorll_Up.Start();
            }
            else if (this.mousestate == MoustOperateState.Down_left_Page && e.Y < 0)
            {
                this.timer_AutoScorll_Down.Start();
            }
            else
            {
                this.timer_AutoScorll_Up.Stop();
                this.timer_AutoScorll_Down.Stop();
            }
            this.MouseMove_None(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.mousestate = MoustOperateState.None;
            this.timer_AutoScorll_Up.Stop();
            this.timer_AutoScorll_Down.Stop();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouseMoveIndex = -1;
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.project == null)
            {
                return;
            }
            if (e.Delta > 0)
            {
                this.KeyDown_UP();
            }
            else
            {
                this.KeyDown_Down();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.project != null && (keyData == Keys.Enter || !this.txt_PageName.Focused))
            {
                switch (keyData)
                {
                    case Keys.Up:
                        this.KeyDown_UP();
                        return true;
                    case Keys.Down:
                        this.KeyDown_Down();
                        return true;
                    case Keys.Enter:
                        this.KeyDown_Enter();
                        return true;
                    case Keys.Delete:
                        int count = this.pageList.PageCount;
                        this.KeyDown_Del();
                        if (this.pageList.PageCount != count)
                        {
                            // The deleted page's tab goes; the page now selected is opened.
                            this.ResetSysKb();
                            this.OpenSelected();
                        }
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
