/*
 * A dockable window that serves as a base for picture-display pages. It keeps a list of picture
 * controls, a selected picture and a display mode for subclasses to use. The designer code builds
 * add, delete, delete-all and replace buttons anchored bottom-left, a picture panel and a custom
 * scroll bar. A change in the scroll bar's value or visibility clears every child of the picture
 * panel, but only when the picture list is non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace HMI.From.ResourcesForm.PicShowForm
{
    /// <summary>
    /// 基础图片展示界面，用于简化新建模板页面的代码问题
    /// </summary>
    public class BasicPicShowForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Its Count decides whether scroll-bar events clear the picture panel.
        /// </summary>
        protected List<Control> picControls;  //包含当前界面所有的图片
        protected MyControl.ShowPicAndTxt selectPic;  //当前使用中的图片
        protected MyControl.PicShowModel showModel; //图片显示模式
        //控件间距
        private int small_minwidth = 3;
        private int v_interval = 2;
        private int controlHeight;
        private float biratio = 0;//长宽比
        public BasicPicShowForm()
        {
            InitializeComponent();
            // The field has no initializer, so the list is created here, before any scroll event
            // reads Count.
            if (picControls == null)
            {
                picControls = new List<Control>();
            }
            // Handlers are attached after InitializeComponent because the scroll bar is created
            // there; attaching them earlier would throw NullReferenceException.
            this.myScrollBar_Pic.VisChanageEvent += myScrollBar_VisChanageEvent;
            this.myScrollBar_Pic.ValueChanged += myScrollBar_ValueChanged;

            // Wheel events from the scroll bar's page button come back through
            // btnpage_MouseWheelEvent, which hands them to the scroll bar.
            this.myScrollBar_Pic.SetPageButtonEvent(btnpage_MouseWheelEvent);
        }
        #region 页码控件
        private void btnpage_MouseWheelEvent(object sender, MouseEventArgs e)
        {
            this.myScrollBar_Pic.btnpage_MouseWheelEvent(sender, e);
        }
        #endregion
        #region 滚动条相关
        private void myScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (picControls.Count > 0)
            {
                // Each pass removes index 0 until the panel is empty. For example, three children
                // take three passes. The removed controls stay in picControls and are not
                // disposed.
                while (this.panel_PicShow.Controls.Count > 0)//当现有控件数大于等于需要被消除的控件数
                {
                    this.panel_PicShow.Controls.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// 滚动条可见性发生改变引起的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myScrollBar_VisChanageEvent(object sender, EventArgs e)
        {
            if (picControls.Count > 0)
            {
                // ValueChanged reads neither argument, so passing null for both works.
                myScrollBar_ValueChanged(null, null);//刷新值相关函数
            }
        }
        #endregion
        #region 控件相关
        /// <summary>
        /// 界面重绘函数，这里主要用于布置界面图片
        /// </summary>
        protected void RefreshPic()
        {
        }
        #region 大图控件
        private void AddControl_Big(Control control)
        {
        }
        #endregion
        /// <summary>
        /// 计算控件显示宽度
        /// </summary>
        /// <returns></returns>
        private bool CalculateControlShowWidth()
        {
            return true;
        }
        /// <summary>
        /// 计算控件显示宽度
        /// </summary>
        /// <returns></returns>
        private bool CalculateControlShowWidth_Big()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose. base.Dispose then disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicPicShowForm));
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_AllDel = new System.Windows.Forms.Button();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.panel_PicShow = new System.Windows.Forms.Panel();
            this.myScrollBar_Pic = new HMI.MyControl.MyScrollBar();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.myLineControl1 = new HMI.MyControl.MyLineControl();
            this.myLineControl2 = new HMI.MyControl.MyLineControl();
            this.myLineControl3 = new HMI.MyControl.MyLineControl();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Add.BackgroundImage = global::HMI.Properties.Resources.pic_AddItem;
            this.btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.ForeColor = System.Drawing.Color.White;
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            // 
            // btn_Del
            // 
            this.btn_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Del.BackgroundImage = global::HMI.Properties.Resources.pic_DelItem;
            this.btn_Del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Del.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_Del, "btn_Del");
            this.btn_Del.ForeColor = System.Drawing.Color.White;
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.UseVisualStyleBackColor = true;
            // 
            // btn_AllDel
            // 
            this.btn_AllDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_AllDel.BackgroundImage = global::HMI.Properties.Resources.pic_DelAllItem;
            this.btn_AllDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AllDel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_AllDel, "btn_AllDel");
            this.btn_AllDel.ForeColor = System.Drawing.Color.White;
            this.btn_AllDel.Name = "btn_AllDel";
            this.btn_AllDel.UseVisualStyleBackColor = true;
            // 
            // btn_Replace
            // 
            this.btn_Replace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Replace.BackgroundImage = global::HMI.Properties.Resources.pic_ReplaceItem;
            this.btn_Replace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Replace.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_Replace, "btn_Replace");
            this.btn_Replace.ForeColor = System.Drawing.Color.White;
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.UseVisualStyleBackColor = true;
            // 
            // panel_PicShow
            // 
            this.panel_PicShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            resources.ApplyResources(this.panel_PicShow, "panel_PicShow");
            this.panel_PicShow.Name = "panel_PicShow";
            // 
            // myScrollBar_Pic
            // 
            this.myScrollBar_Pic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            resources.ApplyResources(this.myScrollBar_Pic, "myScrollBar_Pic");
            this.myScrollBar_Pic.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.myScrollBar_Pic.Name = "myScrollBar_Pic";
            // 
            // panel_Main
            // 
            resources.ApplyResources(this.panel_Main, "panel_Main");
            this.panel_Main.Controls.Add(this.myLineControl3);
            this.panel_Main.Controls.Add(this.myLineControl2);
            this.panel_Main.Controls.Add(this.myLineControl1);
            this.panel_Main.Controls.Add(this.myScrollBar_Pic);
            this.panel_Main.Controls.Add(this.panel_PicShow);
            this.panel_Main.Controls.Add(this.btn_Replace);
            this.panel_Main.Controls.Add(this.btn_AllDel);
            this.panel_Main.Controls.Add(this.btn_Del);
            this.panel_Main.Controls.Add(this.btn_Add);
            this.panel_Main.Name = "panel_Main";
            // 
            // myLineControl1
            // 
            this.myLineControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            resources.ApplyResources(this.myLineControl1, "myLineControl1");
            this.myLineControl1.Name = "myLineControl1";
            // 
            // myLineControl2
            // 
            this.myLineControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            resources.ApplyResources(this.myLineControl2, "myLineControl2");
            this.myLineControl2.Name = "myLineControl2";
            // 
            // myLineControl3
            // 
            this.myLineControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            resources.ApplyResources(this.myLineControl3, "myLineControl3");
            this.myLineControl3.Name = "myLineControl3";
            // 
            // BasicPicShowForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel_Main);
            this.Name = "BasicPicShowForm";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private MyControl.MyLineControl myLineControl3;
        private MyControl.MyLineControl myLineControl2;
        private MyControl.MyLineControl myLineControl1;
        private System.Windows.Forms.Button btn_Replace;
        private System.Windows.Forms.Button btn_AllDel;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.Panel panel_PicShow;
        private MyControl.MyScrollBar myScrollBar_Pic;
    }
}
