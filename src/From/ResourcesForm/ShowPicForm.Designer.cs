using System.Windows.Forms;
namespace HMI.From.ResourcesForm
{
    partial class ShowPicForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Right-click menu; MouseDown_Right hides the delete and replace items unless the click
        /// lands on a picture.
        /// </summary>
        private ContextMenuStrip menu_MouseRight;
        private ToolStripMenuItem 添加图片ToolStripMenuItem;
        private ToolStripMenuItem 删除图片ToolStripMenuItem;
        private ToolStripMenuItem 全部删除ToolStripMenuItem;
        private ToolStripMenuItem 显示样式ToolStripMenuItem;
        private ToolStripMenuItem 大图ToolStripMenuItem;
        private ToolStripMenuItem 小图ToolStripMenuItem;
        private ToolStripMenuItem 列表ToolStripMenuItem;
        /// <summary>
        /// Wired to btn_Replace_Click, so the menu item and the toolbar button run the same replace
        /// logic.
        /// </summary>
        private ToolStripMenuItem 替换ToolStripMenuItem;
        private HMI.MyControl.MyLineControl myLineControl3;
        private HMI.MyControl.MyLineControl myLineControl2;
        private HMI.MyControl.MyLineControl myLineControl1;
        private Button btn_Replace;
        private Button btn_AllDel;
        private Button btn_Del;
        private Button btn_Add;
        private ToolStripMenuItem 设置压缩质量ToolStripMenuItem;
        private Panel panel_Main;
        /// <summary>
        /// Vertical scroll bar for the picture area. CalculateCoord_* reset its Maximum and
        /// LargeChange and show it only when content is taller than the form.
        /// </summary>
        private HMI.MyControl.MyScrollBar myScrollBar_Pic;
        /// <summary>
        /// Re-reads the file's pixel size for the single selected picture (btn_reset_size_Click).
        /// </summary>
        private ToolStripMenuItem btn_reset_size;
        /// <summary>
        /// Rescales the stored display size to the file's current size (btn_ResetLoad_Click).
        /// </summary>
        private ToolStripMenuItem btn_ResetLoad;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent creates the container, so this check
            // guards a call before or without initialization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowPicForm));
            this.panel_Main = new System.Windows.Forms.Panel();
            this.myScrollBar_Pic = new HMI.MyControl.MyScrollBar();
            this.menu_MouseRight = new System.Windows.Forms.ContextMenuStrip();
            this.添加图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.替换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置压缩质量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示样式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.大图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.小图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_reset_size = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_ResetLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.myLineControl3 = new HMI.MyControl.MyLineControl();
            this.myLineControl2 = new HMI.MyControl.MyLineControl();
            this.myLineControl1 = new HMI.MyControl.MyLineControl();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.btn_AllDel = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.panel_Main.SuspendLayout();
            this.menu_MouseRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.myScrollBar_Pic);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(18, 400);
            this.panel_Main.TabIndex = 1;
            // 
            // myScrollBar_Pic
            // 
            this.myScrollBar_Pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myScrollBar_Pic.LargeChange = 10;
            this.myScrollBar_Pic.Location = new System.Drawing.Point(0, 0);
            this.myScrollBar_Pic.Maximum = 300;
            this.myScrollBar_Pic.Minimum = 0;
            this.myScrollBar_Pic.Name = "myScrollBar_Pic";
            this.myScrollBar_Pic.Size = new System.Drawing.Size(18, 400);
            this.myScrollBar_Pic.SmallChange = 5;
            this.myScrollBar_Pic.TabIndex = 0;
            this.myScrollBar_Pic.Value = 0;
            // 
            // menu_MouseRight
            // 
            this.menu_MouseRight.AllowMerge = false;
            this.menu_MouseRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加图片ToolStripMenuItem,
            this.删除图片ToolStripMenuItem,
            this.全部删除ToolStripMenuItem,
            this.替换ToolStripMenuItem,
            this.设置压缩质量ToolStripMenuItem,
            this.显示样式ToolStripMenuItem,
            this.btn_reset_size,
            this.btn_ResetLoad});
            this.menu_MouseRight.Name = "menu_MouseRight";
            // 
            // 添加图片ToolStripMenuItem
            // 
            this.添加图片ToolStripMenuItem.Name = "添加图片ToolStripMenuItem";
            this.添加图片ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.添加图片ToolStripMenuItem.Text = "添加图片";
            this.添加图片ToolStripMenuItem.Click += new System.EventHandler(this.添加图片ToolStripMenuItem_Click);
            // 
            // 删除图片ToolStripMenuItem
            // 
            this.删除图片ToolStripMenuItem.Name = "删除图片ToolStripMenuItem";
            this.删除图片ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.删除图片ToolStripMenuItem.Text = "删除图片";
            this.删除图片ToolStripMenuItem.Click += new System.EventHandler(this.删除图片ToolStripMenuItem_Click);
            // 
            // 全部删除ToolStripMenuItem
            // 
            this.全部删除ToolStripMenuItem.Name = "全部删除ToolStripMenuItem";
            this.全部删除ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.全部删除ToolStripMenuItem.Text = "全部删除";
            this.全部删除ToolStripMenuItem.Click += new System.EventHandler(this.全部删除ToolStripMenuItem_Click);
            // 
            // 替换ToolStripMenuItem
            // 
            this.替换ToolStripMenuItem.Name = "替换ToolStripMenuItem";
            this.替换ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.替换ToolStripMenuItem.Text = "替换";
            this.替换ToolStripMenuItem.ToolTipText = "替换将导致引用该图片的属性丢失";
            this.替换ToolStripMenuItem.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // 设置压缩质量ToolStripMenuItem
            // 
            this.设置压缩质量ToolStripMenuItem.Name = "设置压缩质量ToolStripMenuItem";
            this.设置压缩质量ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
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
            this.显示样式ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.显示样式ToolStripMenuItem.Text = "显示样式";
            // 
            // 大图ToolStripMenuItem
            // 
            this.大图ToolStripMenuItem.Name = "大图ToolStripMenuItem";
            this.大图ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.大图ToolStripMenuItem.Text = "大图";
            this.大图ToolStripMenuItem.Click += new System.EventHandler(this.大图ToolStripMenuItem_Click);
            // 
            // 小图ToolStripMenuItem
            // 
            this.小图ToolStripMenuItem.Name = "小图ToolStripMenuItem";
            this.小图ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.小图ToolStripMenuItem.Text = "小图";
            this.小图ToolStripMenuItem.Click += new System.EventHandler(this.小图ToolStripMenuItem_Click);
            // 
            // 列表ToolStripMenuItem
            // 
            this.列表ToolStripMenuItem.Name = "列表ToolStripMenuItem";
            this.列表ToolStripMenuItem.Size = new System.Drawing.Size(154, 34);
            this.列表ToolStripMenuItem.Text = "列表";
            this.列表ToolStripMenuItem.Click += new System.EventHandler(this.列表ToolStripMenuItem_Click);
            // 
            // btn_reset_size
            // 
            this.btn_reset_size.Name = "btn_reset_size";
            this.btn_reset_size.Size = new System.Drawing.Size(154, 34);
            this.btn_reset_size.Text = "按图片实际大小导入图片并显示";
            this.btn_reset_size.Click += new System.EventHandler(this.btn_reset_size_Click);
            // 
            // btn_ResetLoad
            // 
            this.btn_ResetLoad.Name = "btn_ResetLoad";
            this.btn_ResetLoad.Size = new System.Drawing.Size(154, 34);
            this.btn_ResetLoad.Text = "重新已最优化方式导入图片";
            this.btn_ResetLoad.Click += new System.EventHandler(this.btn_ResetLoad_Click);
            // 
            // myLineControl3
            // 
            this.myLineControl3.Location = new System.Drawing.Point(2, 8);
            this.myLineControl3.LineWidth = 1F;
            this.myLineControl3.LoopCount = 2;
            this.myLineControl3.Name = "myLineControl3";
            this.myLineControl3.Size = new System.Drawing.Size(4, 4);
            this.myLineControl3.TabIndex = 0;
            // 
            // myLineControl2
            // 
            this.myLineControl2.Location = new System.Drawing.Point(70, 26);
            this.myLineControl2.LineWidth = 1F;
            this.myLineControl2.LoopCount = 2;
            this.myLineControl2.Name = "myLineControl2";
            this.myLineControl2.Size = new System.Drawing.Size(4, 4);
            this.myLineControl2.TabIndex = 0;
            // 
            // myLineControl1
            // 
            this.myLineControl1.Location = new System.Drawing.Point(43, 44);
            this.myLineControl1.LineWidth = 1F;
            this.myLineControl1.LoopCount = 2;
            this.myLineControl1.Name = "myLineControl1";
            this.myLineControl1.Size = new System.Drawing.Size(4, 4);
            this.myLineControl1.TabIndex = 0;
            // 
            // btn_Replace
            // 
            this.btn_Replace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Replace.FlatAppearance.BorderSize = 0;
            this.btn_Replace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.btn_Replace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btn_Replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Replace.Image = ((System.Drawing.Image)(resources.GetObject("btn_Replace.Image")));
            this.btn_Replace.Location = new System.Drawing.Point(48, 343);
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.Size = new System.Drawing.Size(24, 24);
            this.btn_Replace.TabIndex = 0;
            this.btn_Replace.UseVisualStyleBackColor = true;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // btn_AllDel
            // 
            this.btn_AllDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AllDel.FlatAppearance.BorderSize = 0;
            this.btn_AllDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.btn_AllDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btn_AllDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AllDel.Image = ((System.Drawing.Image)(resources.GetObject("btn_AllDel.Image")));
            this.btn_AllDel.Location = new System.Drawing.Point(23, 343);
            this.btn_AllDel.Name = "btn_AllDel";
            this.btn_AllDel.Size = new System.Drawing.Size(24, 24);
            this.btn_AllDel.TabIndex = 0;
            this.btn_AllDel.UseVisualStyleBackColor = true;
            this.btn_AllDel.Click += new System.EventHandler(this.btn_AllDel_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Del.FlatAppearance.BorderSize = 0;
            this.btn_Del.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.btn_Del.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Del.Image = ((System.Drawing.Image)(resources.GetObject("btn_Del.Image")));
            this.btn_Del.Location = new System.Drawing.Point(24, 313);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(24, 24);
            this.btn_Del.TabIndex = 0;
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Add.FlatAppearance.BorderSize = 0;
            this.btn_Add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.btn_Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Image = ((System.Drawing.Image)(resources.GetObject("btn_Add.Image")));
            this.btn_Add.Location = new System.Drawing.Point(0, 343);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(24, 24);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // ShowPicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 400);
            this.Controls.Add(this.btn_Replace);
            this.Controls.Add(this.btn_AllDel);
            this.Controls.Add(this.btn_Del);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.myLineControl3);
            this.Controls.Add(this.myLineControl2);
            this.Controls.Add(this.myLineControl1);
            this.Controls.Add(this.panel_Main);
            this.Name = "ShowPicForm";
            this.Text = "ShowPicForm";
            this.panel_Main.ResumeLayout(false);
            this.menu_MouseRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
