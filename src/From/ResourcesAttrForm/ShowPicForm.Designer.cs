using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using HMI.MyControl;
using ZenneTro;

namespace HMI.From.ResourcesAttrForm
{
    public partial class ShowPicForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.btn_AllDel = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.menu_MouseRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.替换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置压缩质量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示样式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.大图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.小图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_reset_size = new System.Windows.Forms.ToolStripMenuItem();
            this.myScrollBar_Pic = new HMI.MyControl.MyScrollBar();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.myLineControl3 = new HMI.MyControl.MyLineControl();
            this.myLineControl2 = new HMI.MyControl.MyLineControl();
            this.myLineControl1 = new HMI.MyControl.MyLineControl();
            this.menu_MouseRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Replace
            // 
            this.btn_Replace.BackColor = System.Drawing.Color.White;
            this.btn_Replace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.btn_Replace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(207)))), ((int)(((byte)(241)))));
            this.btn_Replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Replace.Location = new System.Drawing.Point(123, 21);
            this.btn_Replace.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.Size = new System.Drawing.Size(100, 33);
            this.btn_Replace.TabIndex = 7;
            this.btn_Replace.Text = "替换图片";
            this.btn_Replace.UseVisualStyleBackColor = false;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // btn_AllDel
            // 
            this.btn_AllDel.BackColor = System.Drawing.Color.White;
            this.btn_AllDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.btn_AllDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(207)))), ((int)(((byte)(241)))));
            this.btn_AllDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AllDel.Location = new System.Drawing.Point(229, 21);
            this.btn_AllDel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_AllDel.Name = "btn_AllDel";
            this.btn_AllDel.Size = new System.Drawing.Size(100, 33);
            this.btn_AllDel.TabIndex = 6;
            this.btn_AllDel.Text = "全部删除";
            this.btn_AllDel.UseVisualStyleBackColor = false;
            this.btn_AllDel.Click += new System.EventHandler(this.btn_AllDel_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.BackColor = System.Drawing.Color.White;
            this.btn_Del.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.btn_Del.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(207)))), ((int)(((byte)(241)))));
            this.btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Del.Location = new System.Drawing.Point(17, 21);
            this.btn_Del.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(100, 33);
            this.btn_Del.TabIndex = 5;
            this.btn_Del.Text = "删除图片";
            this.btn_Del.UseVisualStyleBackColor = false;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.BackColor = System.Drawing.Color.White;
            this.btn_Add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.btn_Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(207)))), ((int)(((byte)(241)))));
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Location = new System.Drawing.Point(17, 70);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(100, 33);
            this.btn_Add.TabIndex = 4;
            this.btn_Add.Text = "添加图片";
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // menu_MouseRight
            // 
            this.menu_MouseRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.替换ToolStripMenuItem,
            this.添加图片ToolStripMenuItem,
            this.删除图片ToolStripMenuItem,
            this.全部删除ToolStripMenuItem,
            this.设置压缩质量ToolStripMenuItem,
            this.显示样式ToolStripMenuItem,
            this.btn_reset_size});
            this.menu_MouseRight.Name = "menu_MouseRight";
            this.menu_MouseRight.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menu_MouseRight.Size = new System.Drawing.Size(175, 158);
            // 
            // 替换ToolStripMenuItem
            // 
            this.替换ToolStripMenuItem.Name = "替换ToolStripMenuItem";
            this.替换ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.替换ToolStripMenuItem.Text = "替换图片";
            this.替换ToolStripMenuItem.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // 添加图片ToolStripMenuItem
            // 
            this.添加图片ToolStripMenuItem.Name = "添加图片ToolStripMenuItem";
            this.添加图片ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.添加图片ToolStripMenuItem.Text = "添加图片";
            this.添加图片ToolStripMenuItem.Click += new System.EventHandler(this.添加图片ToolStripMenuItem_Click);
            // 
            // 删除图片ToolStripMenuItem
            // 
            this.删除图片ToolStripMenuItem.Name = "删除图片ToolStripMenuItem";
            this.删除图片ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.删除图片ToolStripMenuItem.Text = "删除图片(Del)";
            this.删除图片ToolStripMenuItem.Click += new System.EventHandler(this.删除图片ToolStripMenuItem_Click);
            // 
            // 全部删除ToolStripMenuItem
            // 
            this.全部删除ToolStripMenuItem.Name = "全部删除ToolStripMenuItem";
            this.全部删除ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.全部删除ToolStripMenuItem.Text = "全部删除";
            this.全部删除ToolStripMenuItem.Click += new System.EventHandler(this.全部删除ToolStripMenuItem_Click);
            // 
            // 设置压缩质量ToolStripMenuItem
            // 
            this.设置压缩质量ToolStripMenuItem.Name = "设置压缩质量ToolStripMenuItem";
            this.设置压缩质量ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.设置压缩质量ToolStripMenuItem.Text = "设置压缩质量";
            this.设置压缩质量ToolStripMenuItem.Click += new System.EventHandler(this.设置压缩质量ToolStripMenuItem_Click);
            // 
            // 显示样式ToolStripMenuItem
            // 
            this.显示样式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.大图ToolStripMenuItem,
            this.小图ToolStripMenuItem,
            this.列表ToolStripMenuItem});
            this.显示样式ToolStripMenuItem.Name = "显示样式ToolStripMenuItem";
            this.显示样式ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.显示样式ToolStripMenuItem.Text = "显示样式";
            // 
            // 大图ToolStripMenuItem
            // 
            this.大图ToolStripMenuItem.Name = "大图ToolStripMenuItem";
            this.大图ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.大图ToolStripMenuItem.Text = "大图";
            this.大图ToolStripMenuItem.Click += new System.EventHandler(this.大图ToolStripMenuItem_Click);
            // 
            // 小图ToolStripMenuItem
            // 
            this.小图ToolStripMenuItem.Name = "小图ToolStripMenuItem";
            this.小图ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.小图ToolStripMenuItem.Text = "小图";
            this.小图ToolStripMenuItem.Click += new System.EventHandler(this.小图ToolStripMenuItem_Click);
            // 
            // 列表ToolStripMenuItem
            // 
            this.列表ToolStripMenuItem.Name = "列表ToolStripMenuItem";
            this.列表ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.列表ToolStripMenuItem.Text = "列表";
            this.列表ToolStripMenuItem.Click += new System.EventHandler(this.列表ToolStripMenuItem_Click);
            // 
            // btn_reset_size
            // 
            this.btn_reset_size.Name = "btn_reset_size";
            this.btn_reset_size.Size = new System.Drawing.Size(174, 22);
            this.btn_reset_size.Text = "图片大小还原";
            this.btn_reset_size.Click += new System.EventHandler(this.btn_reset_size_Click);
            // 
            // myScrollBar_Pic
            // 
            this.myScrollBar_Pic.Location = new System.Drawing.Point(517, 118);
            this.myScrollBar_Pic.Margin = new System.Windows.Forms.Padding(0);
            this.myScrollBar_Pic.Max = 255;
            this.myScrollBar_Pic.Min = 0;
            this.myScrollBar_Pic.Name = "myScrollBar_Pic";
            this.myScrollBar_Pic.Naughty = false;
            this.myScrollBar_Pic.ScrollColor = System.Drawing.Color.WhiteSmoke;
            this.myScrollBar_Pic.ScrollPlaneColor = System.Drawing.Color.Gainsboro;
            this.myScrollBar_Pic.Size = new System.Drawing.Size(17, 358);
            this.myScrollBar_Pic.TabIndex = 3;
            this.myScrollBar_Pic.Value = 0;
            this.myScrollBar_Pic.Visible = false;
            this.myScrollBar_Pic.VisibleChanged += new System.EventHandler(this.myScrollBar_ValueChanged);
            // 
            // panel_Main
            // 
            this.panel_Main.BackColor = System.Drawing.Color.White;
            this.panel_Main.Location = new System.Drawing.Point(134, 116);
            this.panel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(382, 361);
            this.panel_Main.TabIndex = 8;
            this.panel_Main.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Main_Paint);
            this.panel_Main.MouseDown += (s, e) => this.OnMouseDown(e);
            this.panel_Main.MouseMove += (s, e) => this.OnMouseMove(e);
            this.panel_Main.MouseLeave += (s, e) => this.OnMouseLeave(e);
            this.panel_Main.MouseDoubleClick += (s, e) => this.OnMouseDoubleClick(e);
            this.panel_Main.MouseWheel += (s, e) => this.OnMouseWheel(e);
            // 
            // myLineControl3
            // 
            this.myLineControl3.Direction = HMI.MyControl.Direction.Horizontal;
            this.myLineControl3.IsCreateCtrl = true;
            this.myLineControl3.Location = new System.Drawing.Point(7, 118);
            this.myLineControl3.Margin = new System.Windows.Forms.Padding(0);
            this.myLineControl3.Max = 255;
            this.myLineControl3.Min = 0;
            this.myLineControl3.Name = "myLineControl3";
            this.myLineControl3.Size = new System.Drawing.Size(519, 2);
            this.myLineControl3.TabIndex = 2;
            // 
            // myLineControl2
            // 
            this.myLineControl2.Direction = HMI.MyControl.Direction.Vertical;
            this.myLineControl2.IsCreateCtrl = true;
            this.myLineControl2.Location = new System.Drawing.Point(519, 120);
            this.myLineControl2.Margin = new System.Windows.Forms.Padding(0);
            this.myLineControl2.Max = 255;
            this.myLineControl2.Min = 0;
            this.myLineControl2.Name = "myLineControl2";
            this.myLineControl2.Size = new System.Drawing.Size(2, 358);
            this.myLineControl2.TabIndex = 1;
            // 
            // myLineControl1
            // 
            this.myLineControl1.Direction = HMI.MyControl.Direction.Horizontal;
            this.myLineControl1.IsCreateCtrl = true;
            this.myLineControl1.Location = new System.Drawing.Point(7, 17);
            this.myLineControl1.Margin = new System.Windows.Forms.Padding(0);
            this.myLineControl1.Max = 255;
            this.myLineControl1.Min = 0;
            this.myLineControl1.Name = "myLineControl1";
            this.myLineControl1.Size = new System.Drawing.Size(514, 2);
            this.myLineControl1.TabIndex = 0;
            // 
            // ShowPicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 478);
            this.Controls.Add(this.btn_Replace);
            this.Controls.Add(this.btn_AllDel);
            this.Controls.Add(this.btn_Del);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.myScrollBar_Pic);
            this.Controls.Add(this.myLineControl3);
            this.Controls.Add(this.myLineControl2);
            this.Controls.Add(this.myLineControl1);
            // Under the scroll bar, which sits over its right edge.
            this.Controls.Add(this.panel_Main);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowPicForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示图片";
            this.Load += new System.EventHandler(this.ShowPicForm_Load);
            this.menu_MouseRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip menu_MouseRight;
        private System.Windows.Forms.ToolStripMenuItem 添加图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 显示样式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 大图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 小图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 替换ToolStripMenuItem;
        private HMI.MyControl.MyLineControl myLineControl3;
        private HMI.MyControl.MyLineControl myLineControl2;
        private HMI.MyControl.MyLineControl myLineControl1;
        private System.Windows.Forms.Button btn_Replace;
        private System.Windows.Forms.Button btn_AllDel;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.ToolStripMenuItem 设置压缩质量ToolStripMenuItem;
        private System.Windows.Forms.Panel panel_Main;
        private HMI.MyControl.MyScrollBar myScrollBar_Pic;
        private System.Windows.Forms.ToolStripMenuItem btn_reset_size;

        #region 事件

        /// <summary>
        /// 滚动条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (this.IsDisposed || this.Disposing || !this.myScrollBar_Pic.Visible)
            {
                return;
            }
            _scrollValue = myScrollBar_Pic.Value;
            CalculateCoord();
            panel_Main.Invalidate();
        }

        /// <summary>
        /// 事件处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            base.OnPaint(e);
            Rectangle backRect = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            //白色背景
            Brush brush = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(brush, backRect);
            //灰色边框
            Color col = Color.FromArgb(206, 203, 199);
            Pen pen = new Pen(col);
            e.Graphics.DrawRectangle(pen, backRect);
            //标题字色，黑色
            SolidBrush SFbrus = new SolidBrush(Color.Black);
            //标题字体
            Font font = new Font("微软雅黑", 10);
            //绘制标题
            e.Graphics.DrawString("图片", font, SFbrus, new PointF(12, 30));
            SFbrus.Dispose();
            col=  Color.FromArgb(180, 190, 201);
            pen = new Pen(col);
        }

        /// <summary>
        /// The pictures are laid out for the list as it is now and drawn on the picture area.
        /// </summary>
        private void panel_Main_Paint(object sender, PaintEventArgs e)
        {
            CalculateCoord();
            DrawFrame(e.Graphics);
            DrawPic(e.Graphics);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        #endregion
    }
}
