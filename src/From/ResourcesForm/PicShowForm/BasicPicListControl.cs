/*
 * Lays out picture controls inside an inner panel with a custom scrollbar, in one of two modes
 * chosen by showModel. RefreshPic is the entry point. It empties the panel, then in Small mode
 * stacks every control in picControls vertically at a fixed stride. In Big mode it replaces the
 * list with one new ShowPicAndTxt carrying selectPic's image, sized by the image's orientation.
 * Both paths then reset the scrollbar and give it ranges derived from item count and stride, while
 * the wheel and value-changed handlers only move the value, redock the bar and repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;

using HMI.MyControl;
using System.Drawing;

namespace HMI.From.ResourcesForm.PicShowForm
{
    public class BasicPicListControl : UserControl
    {      
        /// <summary>
        /// 控件集合
        /// </summary>
        public List<Control> picControls;

        /// <summary>
        /// 已选择的控件
        /// </summary>
        public ShowPicAndTxt selectPic;

        //最小显示宽度
        int small_minwidth = 120;
        //垂直之间的间隔
        int v_interval = 5;
        //控件高度
        int controlHeight;

        //比例系数（大图片时需要的）
        float biratio = 0;

        /// <summary>
        /// 展示模式
        /// </summary>
        public PicShowModel showModel;
       

        /// <summary>
        /// 新建小图片显示控件
        /// </summary>
        public BasicPicListControl()
        {
            InitializeComponent();
            
            // The scrollbar raises its own wheel event; the handler below turns each wheel
            // movement into a change of Value.
            this.myScrollBar_Pic.MouseWheelEvent += btnpage_MouseWheelEvent;
        }

        /// <summary>
        /// 鼠标滑动事件
        /// </summary>
        private void btnpage_MouseWheelEvent(object sender, MouseEventArgs e)
        {
            if (this.myScrollBar_Pic.Visible)
            {
                // Forward rotation gives a positive Delta, so scrolling up lowers Value; a
                // standard 120-unit notch moves it by 4.
                this.myScrollBar_Pic.Value -= e.Delta / 30;
            }
        }

        /// <summary>
        /// Wired at the end of InitializeComponent. Small mode always docks the bar on the right;
        /// Big mode docks it at the bottom when the bar is wider than tall, and on the right
        /// otherwise.
        /// </summary>
        private void myScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (this.showModel == PicShowModel.Small)
            {
                myScrollBar_Pic.Dock = DockStyle.Right;
            }
            else
            {
                if (myScrollBar_Pic.Height < myScrollBar_Pic.Width)
                {
                    myScrollBar_Pic.Dock = DockStyle.Bottom;
                }
                else
                {
                    myScrollBar_Pic.Dock = DockStyle.Right;
                }
            }
            try
            {
                // Repaints the panel together with its children; any exception from the repaint is
                // caught and ignored so scrolling goes on.
                this.panel_PicShow.Invalidate(true);
            }
            catch { }

        }

        /// <summary>
        /// 右側滾動條可見性改變事件
        /// </summary>
        private void myScrollBar_VisChanageEvent(object sender, EventArgs e)
        {
            (this.Parent as Panel).ClientSizeChanged += (obj, ev) =>
            {
                // The cast requires the control's parent to be a Panel; after this runs, each
                // client-size change of that panel rebuilds the whole layout.
                this.RefreshPic();
            };
        }
        
        /// <summary>
        /// 初始化與刷新
        /// </summary>
        public void RefreshPic()
        {
            // Children are removed first; the layout methods add them back at freshly computed
            // positions.
            this.panel_PicShow.Controls.Clear();

            int picCount = this.picControls.Count;
            // An empty list hides the bar and leaves the panel blank. In Big mode this check runs
            // before the list is rebuilt, so picControls must already hold at least one entry for
            // anything to show.
            if (picCount == 0)
            {
                this.myScrollBar_Pic.Visible = false;
                return;
            }

            if (this.showModel == PicShowModel.Big)
            {
                // Big-mode stride is the panel height less 20.
                this.controlHeight = this.panel_PicShow.Size.Height - 20;

                // The bar is shown only when a selected picture was actually placed.
                if (this.CalculateControlShowWidth_Big())//计算宽度
                    this.myScrollBar_Pic.Visible = true;
                else
                    this.myScrollBar_Pic.Visible = false;

                int max = picControls.Count * this.controlHeight;
                // Value returns to 0 so the view starts at the first item; item positions were
                // already computed from the previous Value.
                this.myScrollBar_Pic.Value = 0;
                // The first argument is the total stride length minus the visible panel width,
                // since Big-mode items run horizontally.
                this.myScrollBar_Pic.SetOption(max - this.panel_PicShow.Width, 10, this.panel_PicShow.Width - this.panel_PicShow.Height + 1, 0);
            }
            else
            {
                // Small-mode stride is the panel width plus 17; a 200-pixel-wide panel gives 217
                // pixels per item.
                this.controlHeight = this.panel_PicShow.Size.Width - 20 + 37;

                if (this.CalculateControlShowWidth())//计算宽度
                    this.myScrollBar_Pic.Visible = true;
                else
                    this.myScrollBar_Pic.Visible = false;

                int max = picControls.Count * this.controlHeight;
                this.myScrollBar_Pic.Value = 0;
                // Same as Big mode but measured against the panel height, because Small-mode items
                // stack vertically.
                this.myScrollBar_Pic.SetOption(max - this.panel_PicShow.Height, 10, this.panel_PicShow.Width - 21, 0);
            }
        }
        
            
        /// <summary>
        /// 添加控件
        /// </summary>
        /// <param name="control"></param>
        private void AddControl_Big(Control control)
        {
            // Keeps the list and the panel's children in step: the control is both recorded and
            // displayed.
            this.picControls.Add(control);
            this.panel_PicShow.Controls.Add(control);
            control.Visible = true;
            
        }

        /// <summary>
        /// 计算展示宽度的大小（竖着的）
        /// </summary>
        /// <returns></returns>
        private bool CalculateControlShowWidth()
        {
            // Each item is placed by its list index; IndexOf returns the first match, so a control
            // listed twice lands at its first index both times.
            foreach (Control pic in this.picControls)
            {
                // With a 200-pixel-wide panel and stride 217, each item is 180 by 205.
                pic.Size = new Size(this.panel_PicShow.Size.Width - 20, this.controlHeight - 10 - 2);
                // Items sit at x 11, shifted up by the current scrollbar Value; index 2 with
                // stride 217 and Value 0 lands at y 439.
                pic.Location = new Point(11, this.controlHeight * this.picControls.IndexOf(pic) + 5 - this.myScrollBar_Pic.Value);
                this.panel_PicShow.Controls.Add(pic);
            }
            // Always true, so in Small mode the bar is visible whenever the list is non-empty.
            return true;
        }

        /// <summary>
        /// 计算展示宽度的大小（横着的）
        /// </summary>
        /// <returns></returns>
        private bool CalculateControlShowWidth_Big()
        {
            // The list is rebuilt from scratch, so Big mode holds exactly one control or none,
            // whatever it held before.
            this.picControls.Clear();

            // Four fifths of the parent's width is the horizontal room used to scale landscape
            // images.
            int width_img = this.Parent.Width * 4 / 5;
            if (selectPic != null)
            {
                Control pic;
                pic = new ShowPicAndTxt();
                pic.Name = "pic_" + (this.picControls.Count + 1).ToString();
                //获取LOGO图片，如果是横图，按照高度计算，如果是竖图按照宽度计算
                Image img = this.selectPic.DefalultImg;
                if (img.Width <= img.Height)
                {
                    // Portrait or square: width follows the aspect ratio. A 300-high panel with a
                    // 300x600 image gives width (int)(295*0.5)=147 and height 280.
                    pic.Size = new Size((int)((this.panel_PicShow.Size.Height - v_interval) * (img.Width * 1.0 / img.Height)), this.panel_PicShow.Size.Height - 20);
                    // The terms multiplied by 0 drop out, leaving x = 10 minus the scrollbar Value
                    // and y = 10.
                    pic.Location = new Point((pic.Width + 40) * 0 + 10 - this.myScrollBar_Pic.Value, 10);
                }
                else
                {
                    //保证图片可见的前提下（长宽比为4:3），所有图片都需要缩小一定的比例
                    if (biratio == 0)
                    {
                        //计算缩放系数
                        biratio = (float)width_img / (img.Width + 40);
                    }
                    // Landscape, with parent width 500 (room 400), image 400x300, biratio 400/440
                    // and panel height 300: width 312; inner height (int)(295*0.75)=221, then
                    // 221*(400-4.55)/300 gives 291.
                    pic.Size = new Size(this.panel_PicShow.Size.Height - 20 + 37 - 5, (int)((int)((this.panel_PicShow.Size.Height - v_interval) * (img.Height * 1.0 / img.Width)) * (width_img - 5 * biratio) / (this.panel_PicShow.Size.Height)));
                    // x keeps only 0.8*40*biratio (29 in that example) minus Value; y centres the
                    // picture vertically, (300-291)/2 = 4.
                    pic.Location = new Point((int)((pic.Width + 40 * biratio) * 0 + 0.8 * 40 * biratio - this.myScrollBar_Pic.Value), (this.panel_PicShow.Size.Height - pic.Size.Height) / 2);
                }

                (pic as ShowPicAndTxt).DefalultImg = img;

                // Goes through AddControl_Big so the new control is in both the list and the
                // panel.
                this.AddControl_Big(pic);
                return true;
            }
            // With nothing selected the list stays empty and the caller hides the bar.
            return false;
        }
        #region 代码生成
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a vertical, right-docked scrollbar with zero range and a 150x150 picture panel;
        /// ValueChanged is hooked only after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.myScrollBar_Pic = new MyScrollBar();
            this.panel_PicShow = new Panel();

            base.SuspendLayout();
            this.myScrollBar_Pic.BackColor = Color.WhiteSmoke;

            this.myScrollBar_Pic.BarColor = Color.FromArgb(255, 204, 229, 255);

            this.myScrollBar_Pic.Direction = HMI.MyControl.Direction.Vertical;
            this.myScrollBar_Pic.DirectVisibale = false;
            this.myScrollBar_Pic.Dock = DockStyle.Right;
            this.myScrollBar_Pic.Location = new Point(0, 0);
            this.myScrollBar_Pic.Maximum = 0;
            this.myScrollBar_Pic.Minimum = 0;
            this.myScrollBar_Pic.Name = "myScrollBar_Pic";
            this.myScrollBar_Pic.SliderColor = Color.CornflowerBlue;
            this.myScrollBar_Pic.SliderHotColor = Color.FromArgb(255, 0, 122, 204);
            this.myScrollBar_Pic.SliderLength = 0;
            this.myScrollBar_Pic.Value = 0;

            this.panel_PicShow.BackColor = Color.FromArgb(255, 204, 229, 255);

            this.panel_PicShow.Location = new Point(0, 0);
            this.panel_PicShow.Name = "panel_PicShow";
            this.panel_PicShow.Size = new Size(150, 150);

            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel_PicShow);
            base.Controls.Add(this.myScrollBar_Pic);

            base.Name = "UserControl1";
            base.ResumeLayout(false);

            this.myScrollBar_Pic.ValueChanged += myScrollBar_ValueChanged;
        
        }

        #endregion

        private IContainer components;
        private MyScrollBar myScrollBar_Pic;
        private Panel panel_PicShow;
     

    }
}
