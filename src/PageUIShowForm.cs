/*
 * Hosts one page file as a docked document window that shows the page on a DrawArea canvas and
 * repaints it on a fixed timer. The constructor stores the main window, refresh source, page and
 * project, then builds the canvas from them. Widgets picked in the main window's toolbox are
 * placed by pressing on the canvas, which replays a click on the matching entry of the canvas
 * control menu. When the window is activated or the canvas loses focus, the main window's quick
 * menu is hidden and the tab title shows whether the runtime is running or stopped.
 */
using ZenneTro;
using ZenneTro.ZenneTroPage;
using ZenneTro.CustomizeControl;
using ZenneTro.ProjectInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenneTro.FunctionInterface;
using BaseControl = ZenneTro.ControlBasic;


namespace HMI
{
    public partial class PageUIShowForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 变量定义
        /// <summary>
        /// 刷新接口
        /// </summary>
        IUpdateZenneTro update;
        /// <summary>
        /// Form显示绘图区域定义
        /// </summary>
        DrawArea drawArea;
        /// <summary>
        /// log接口
        /// </summary>
        IUpdateInfo log;
        /// <summary>
        /// 文件操作
        /// </summary>
        ATKPageUIList page;
        /// <summary>
        /// 工程管理对象
        /// </summary>
        ProjectManage project;
        /// <summary>
        /// 主界面对象
        /// </summary>
        MainFrom main;
        /// <summary>
        /// 更新帧数
        /// </summary>
        int FPS = 25;
        #endregion

        private System.ComponentModel.IContainer components;
        private ZenneTro.CustomizeControl.C_QuickMenu c_QuickMenu;
        private System.Windows.Forms.Timer timer1;

        public PageUIShowForm(MainFrom mainFrom,
                              IUpdateZenneTro update,
                              IUpdateInfo log,
                              ATKPageUIList page,
                              ProjectManage project)
        {
            InitializeComponent();
            this.main = mainFrom;
            this.update = update;
            this.log = log;
            this.page = page;
            this.project = project;
            // The fields must be assigned first, because InitDrawArea reads page.Path,
            // update.GetZenneTro() and project to build the canvas.
            InitDrawArea();
            this.SizeChanged += new EventHandler(PageUIShowForm_SizeChanged);
            this.KeyDown += new KeyEventHandler(c_QuickMenu_KeyDown);
            this.MouseDown += new MouseEventHandler(PageUIShowForm_MouseDown);
            this.ChangeUICues += new UICuesEventHandler(PageUIShowForm_ChangeUICues);
            this.CursorChanged += new EventHandler(PageUIShowForm_CursorChanged);
            this.Deactivate += new EventHandler(PageUIShowForm_Deactivate);
            this.Enter += new EventHandler(PageUIShowForm_Enter);
            this.FormClosing += new FormClosingEventHandler(PageUIShowForm_FormClosing);
            this.Load += new EventHandler(PageUIShowForm_Load);

        }
        #region 初始化绘图区域
        private void InitDrawArea()
        {
            //按照页面文件，初始化绘图区

            drawArea = new DrawArea(page.Path, update.GetZenneTro(), project);
            drawArea.Parent = this;
            // Fill docking keeps the canvas covering the whole client area as the docked window is
            // resized.
            drawArea.Dock = DockStyle.Fill;
            // Primes the canvas with the 25 frames-per-second rate before the first timer tick
            // arrives.
            drawArea.Update(FPS);
            drawArea.LostFocusEvent += new System.Action<object, EventArgs>(LostFocusEvent);
            // A widget picked in the toolbox is placed where the user then presses on the page.
            drawArea.MouseDown += (s, e) =>
            {
                int tool = main.ToolBoxForm.SelectedTool;
                // A selected tool greater than zero means a widget is chosen. After it is placed,
                // the toolbox goes back to the mouse pointer, so the next press selects instead of
                // placing a second copy.
                if (tool > 0)
                {
                    SelectTool(tool);
                    main.ToolBoxForm.SelectMouse();
                }
            };
        }
        #endregion

        void PageUIShowForm_SizeChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The canvas that shows the page.
        /// </summary>
        public DrawArea ContentForm
        {
            get { return drawArea; }
        }

        /// <summary>
        /// Whether the widgets' event scripts are offered as blocks.
        /// </summary>
        public bool IsShowScript { get; set; }

        public void ResetLanguage()
        {
            LanguageMgr.SetLanguageToForm(this);
        }

        public void SelectTool(int index)
        {
            //确保鼠标停留在本界面，否则事件无法触发
            if (!drawArea.RectangleToScreen(drawArea.ClientRectangle).Contains(Control.MousePosition))
            {
                return;
            }
            
            // The current tool is set even when the index has no entry in ControlMenu, so the
            // cursor rule at the end still follows the new tool.
            this.drawArea.CurTool = (atk_tool)index;
           
            if (index > 0)
            {
                // maxIndex is updated only for indices that exist in ControlMenu.
                if (drawArea.ControlMenu.Contains(index))
                {
                    drawArea.maxIndex = index;
                    EventArgs  e=new EventArgs ();
                    
                    // Hover state is cleared on every project control before the chosen menu entry
                    // receives MouseEnter, so only that entry looks hovered.
                    foreach (BaseControl bc in project.ControlGroup.ControlList)
                    {
                       
                        bc.OnMouseLeave(null, e);
                     }
                   
                    drawArea.ControlMenu[index].OnMouseEnter(null,e);
                    
                    

                    // A synthetic left-button press, move and release at point (100, 100), sent in
                    // that order, drives the menu entry as if the user had clicked it. The entry
                    // then gets MouseLeave to restore its normal look.
                    drawArea.ControlMenu[index].OnMouseDown (this, new MouseEventArgs(MouseButtons.Left, 0, 100, 100, 0));
                    drawArea.ControlMenu[index].OnMouseMove(this, new MouseEventArgs(MouseButtons.Left,0, 100,100, 0));
                    drawArea.ControlMenu[index].OnMouseUp (this, new MouseEventArgs(MouseButtons.Left, 0, 100, 100, 0));
                    
                   
                        //鼠标复原退出
                    drawArea.ControlMenu[index].OnMouseLeave(null, e);
                    
                }
            }
            else
            {
                //selecttool 函数传递进来-1，代表用户不需要控件的工具，释放已经选择的控件，以便于控件可以正常使用
                foreach (var bc in project.ControlGroup.ControlList)
                {
                    // Any index of zero or less, such as -1, deselects every project control.
                    bc.Selected = false;
                }
            }
            // The cursor stays visible only for TOOL_SELECT; every placing tool hides it over the
            // canvas.
            if (this.drawArea.CurTool == atk_tool.TOOL_SELECT)
            {
                drawArea.CursorHideFlag = false;
            }
            else
            {
                this.drawArea.CursorHideFlag = true;
            }
        }

        //窗口激活的时候，左边控件菜单消失
        void PageUIShowForm_Activated(object sender, EventArgs e)
        {
            this.main.c_QuickMenu1.Hide();
            drawArea.ActivePageUIShowForm();

            // The title is rebuilt on each activation because the run status can change while the
            // window is in the background; it is the page name plus the running or stopped suffix.
            if (update.GetZenneTro().RunStatus)
            {
                this.Text = page.Name + "[运行中]";
            }
            else
            {
                this.Text = page.Name + "[停止中]";
            }
        }

        void c_QuickMenu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        void PageUIShowForm_MouseDown(object sender, MouseEventArgs e)
        {
        }

        void PageUIShowForm_ChangeUICues(object sender, UICuesEventArgs e)
        {

        }

        void PageUIShowForm_CursorChanged(object sender, EventArgs e)
        {

        }

        void PageUIShowForm_Deactivate(object sender, EventArgs e)
        {

        }

        void PageUIShowForm_Enter(object sender, EventArgs e)
        {

        }

        void PageUIShowForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        void PageUIShowForm_Load(object sender, EventArgs e)
        {

        }
        #region 失去焦点，告诉主窗体，所有允许显示的控件菜单消失
        void LostFocusEvent(object sender, EventArgs e)
        {
            this.main.c_QuickMenu1.Hide();
            //项目管理显示在控件管理左面
            this.main.rightSideFrom.Show(this.main.leftSideFrom.Pane, WeifenLuo.WinFormsUI.Docking.DockAlignment.Right, 0.51);
            if (update.GetZenneTro().RunStatus)
            {
                this.Text = page.Name + "[运行中]";
            }
            else
            {
                this.Text = page.Name + "[停止中]";
            }
        }
        #endregion
        #region 固定帧数更新Form界面
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Guards against a tick that arrives while drawArea is not yet assigned.
            if (drawArea != null)
            {
                // Repaints the canvas first, then advances it with the same 25 FPS value used at
                // startup.
                drawArea.Refresh();
                drawArea.Update(FPS);

            }
        }
        #endregion


        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also stops and releases the refresh timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.c_QuickMenu = new ZenneTro.CustomizeControl.C_QuickMenu();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // c_QuickMenu
            // 
            this.c_QuickMenu.Location = new System.Drawing.Point(0, 0);
            this.c_QuickMenu.Name = "c_QuickMenu";
            this.c_QuickMenu.Size = new System.Drawing.Size(200, 300);
            this.c_QuickMenu.TabIndex = 0;
            this.c_QuickMenu.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 40;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PageUIShowForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.c_QuickMenu);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PageUIShowForm";
            this.Text = "PageUIShowForm";
            this.Activated += new System.EventHandler(this.PageUIShowForm_Activated);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
