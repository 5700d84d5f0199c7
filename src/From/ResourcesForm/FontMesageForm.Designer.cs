namespace HMI.From.ResourcesForm
{
    partial class FontMesageForm
    {

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip ment_right;
        private System.Windows.Forms.ToolStripMenuItem btn_All;
        private System.Windows.Forms.Button btn_AllDel;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Replace;
        private HMI.MyControl.MyLineControl myLineControl1;
        private HMI.MyControl.MyLineControl myLineControl2;
        private HMI.MyControl.MyLineControl myLineControl3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem 全缓存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flash模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btn_Flash;
        private System.Windows.Forms.DataGridView dg_Font;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_global;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontMesageForm));
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_AllDel = new System.Windows.Forms.Button();
            this.ment_right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_All = new System.Windows.Forms.ToolStripMenuItem();
            this.全缓存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flash模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Flash = new System.Windows.Forms.ToolStripMenuItem();
            this.myLineControl1 = new HMI.MyControl.MyLineControl();
            this.myLineControl2 = new HMI.MyControl.MyLineControl();
            this.myLineControl3 = new HMI.MyControl.MyLineControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dg_Font = new System.Windows.Forms.DataGridView();
            this.c_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_global = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ment_right.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Font)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.TabStop = false;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            resources.ApplyResources(this.btn_Replace, "btn_Replace");
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.TabStop = false;
            this.btn_Replace.UseVisualStyleBackColor = true;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            resources.ApplyResources(this.btn_Del, "btn_Del");
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.TabStop = false;
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            resources.ApplyResources(this.btn_AllDel, "btn_AllDel");
            this.btn_AllDel.Name = "btn_AllDel";
            this.btn_AllDel.TabStop = false;
            this.btn_AllDel.UseVisualStyleBackColor = true;
            this.btn_AllDel.Click += new System.EventHandler(this.btn_AllDel_Click);
            resources.ApplyResources(this.ment_right, "ment_right");
            this.ment_right.BackColor = System.Drawing.Color.White;
            this.ment_right.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ment_right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_All,
            this.btn_Flash});
            this.ment_right.Name = "ment_right";
            resources.ApplyResources(this.btn_All, "btn_All");
            this.btn_All.BackColor = System.Drawing.Color.White;
            this.btn_All.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全缓存ToolStripMenuItem,
            this.flash模式ToolStripMenuItem});
            this.btn_All.Name = "btn_All";
            resources.ApplyResources(this.全缓存ToolStripMenuItem, "全缓存ToolStripMenuItem");
            this.全缓存ToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.全缓存ToolStripMenuItem.Name = "全缓存ToolStripMenuItem";
            this.全缓存ToolStripMenuItem.Click += new System.EventHandler(this.fontCacheMode_Click);
            resources.ApplyResources(this.flash模式ToolStripMenuItem, "flash模式ToolStripMenuItem");
            this.flash模式ToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.flash模式ToolStripMenuItem.Name = "flash模式ToolStripMenuItem";
            this.flash模式ToolStripMenuItem.Click += new System.EventHandler(this.fontCacheMode_Click);
            resources.ApplyResources(this.btn_Flash, "btn_Flash");
            this.btn_Flash.Enabled = false;
            this.btn_Flash.Name = "btn_Flash";
            resources.ApplyResources(this.myLineControl1, "myLineControl1");
            this.myLineControl1.lineLocation = HMI.MyControl.LinePoint.Center;
            this.myLineControl1.LineSize = 3;
            this.myLineControl1.Name = "myLineControl1";
            resources.ApplyResources(this.myLineControl2, "myLineControl2");
            this.myLineControl2.lineLocation = HMI.MyControl.LinePoint.Center;
            this.myLineControl2.LineSize = 3;
            this.myLineControl2.Name = "myLineControl2";
            resources.ApplyResources(this.myLineControl3, "myLineControl3");
            this.myLineControl3.lineLocation = HMI.MyControl.LinePoint.Center;
            this.myLineControl3.LineSize = 3;
            this.myLineControl3.Name = "myLineControl3";
            this.panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Controls.Add(this.btn_Del);
            this.panel1.Controls.Add(this.btn_Replace);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Controls.Add(this.btn_AllDel);
            this.panel1.Name = "panel1";
            this.dg_Font.AllowUserToAddRows = false;
            this.dg_Font.AllowUserToDeleteRows = false;
            this.dg_Font.AllowUserToResizeColumns = false;
            this.dg_Font.AllowUserToResizeRows = false;
            this.dg_Font.BackgroundColor = System.Drawing.Color.White;
            this.dg_Font.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_Font.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dg_Font.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Font.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_name,
            this.c_global});
            resources.ApplyResources(this.dg_Font, "dg_Font");
            this.dg_Font.MultiSelect = false;
            this.dg_Font.Name = "dg_Font";
            this.dg_Font.ReadOnly = true;
            this.dg_Font.RowHeadersVisible = false;
            this.dg_Font.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Font.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_Font_CellMouseClick);
            this.dg_Font.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_Font_CellMouseDoubleClick);
            this.dg_Font.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_Font_KeyDown);
            this.dg_Font.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dg_Font_MouseMove);
            resources.ApplyResources(this.c_name, "c_name");
            this.c_name.Name = "c_name";
            this.c_name.ReadOnly = true;
            resources.ApplyResources(this.c_global, "c_global");
            this.c_global.Name = "c_global";
            this.c_global.ReadOnly = true;
            this.Activated += new System.EventHandler(this.FontMesageForm_Activated);
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.FontMesageForm_VisibleChanged);
            this.Controls.Add(this.dg_Font);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.myLineControl1);
            this.Controls.Add(this.myLineControl2);
            this.Controls.Add(this.myLineControl3);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "FontMesageForm";
            this.ShowIcon = false;
            this.ment_right.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Font)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
