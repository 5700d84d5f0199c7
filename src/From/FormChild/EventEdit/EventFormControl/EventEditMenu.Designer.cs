namespace HMI.From.FormChild.EventEdit.EventFormControl
{
    partial class EventEditMenu
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.btn_CancleNote = new System.Windows.Forms.Button();
            this.btn_Note = new System.Windows.Forms.Button();
            this.btn_Cmd = new System.Windows.Forms.Button();
            this.btn_Page = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_get = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_play = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_move = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_click = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_vis = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_cadd = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_covx = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_rest = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_ack = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_rtcs = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_beep = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_version = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_randset = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_cclear = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_caddt = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_print = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_printh = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_getsdsize = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu = new HMI.MyControl.MyContextMenuStrip(this.components);
            this.btn_Lock = new System.Windows.Forms.Button();
            this.btn_Find = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_CancleNote
            // 
            this.btn_CancleNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btn_CancleNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CancleNote.Image = global::Res.Properties.Resources.chexiaozhushi_;
            this.btn_CancleNote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_CancleNote.Location = new System.Drawing.Point(50, 0);
            this.btn_CancleNote.Margin = new System.Windows.Forms.Padding(0);
            this.btn_CancleNote.Name = "btn_CancleNote";
            this.btn_CancleNote.Size = new System.Drawing.Size(50, 50);
            this.btn_CancleNote.TabIndex = 40;
            this.btn_CancleNote.TabStop = false;
            this.btn_CancleNote.Text = "   ";
            this.btn_CancleNote.UseVisualStyleBackColor = false;
            this.btn_CancleNote.Click += new System.EventHandler(this.btn_CancleNote_Click);
            // 
            // btn_Note
            // 
            this.btn_Note.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btn_Note.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Note.Image = global::Res.Properties.Resources.zhushi_;
            this.btn_Note.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Note.Location = new System.Drawing.Point(0, 0);
            this.btn_Note.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Note.Name = "btn_Note";
            this.btn_Note.Size = new System.Drawing.Size(50, 50);
            this.btn_Note.TabIndex = 39;
            this.btn_Note.TabStop = false;
            this.btn_Note.Text = "   ";
            this.btn_Note.UseVisualStyleBackColor = false;
            this.btn_Note.Click += new System.EventHandler(this.btn_Note_Click);
            // 
            // btn_Cmd
            // 
            this.btn_Cmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btn_Cmd.ContextMenuStrip = this.contextMenu;
            this.btn_Cmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cmd.Image = global::Res.Properties.Resources.MessageAPI_;
            this.btn_Cmd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Cmd.Location = new System.Drawing.Point(100, 0);
            this.btn_Cmd.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Cmd.Name = "btn_Cmd";
            this.btn_Cmd.Size = new System.Drawing.Size(50, 50);
            this.btn_Cmd.TabIndex = 41;
            this.btn_Cmd.TabStop = false;
            this.btn_Cmd.Text = "   ";
            this.btn_Cmd.UseVisualStyleBackColor = false;
            // 
            // btn_Page
            // 
            this.btn_Page.Image = global::Res.Properties.Resources.PageSet_;
            this.btn_Page.Name = "btn_Page";
            this.btn_Page.Size = new System.Drawing.Size(127, 22);
            this.btn_Page.Tag = "Page.PageSet";
            this.btn_Page.Text = "换页";
            this.btn_Page.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_get
            // 
            this.btn_get.Image = global::Res.Properties.Resources.GetValue_;
            this.btn_get.Name = "btn_get";
            this.btn_get.Size = new System.Drawing.Size(127, 22);
            this.btn_get.Tag = "Value.GetValue";
            this.btn_get.Text = "读值";
            this.btn_get.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_play
            // 
            this.btn_play.Image = global::Res.Properties.Resources.Play_;
            this.btn_play.Name = "btn_play";
            this.btn_play.Size = new System.Drawing.Size(127, 22);
            this.btn_play.Tag = "Media.Play";
            this.btn_play.Text = "播放";
            this.btn_play.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_move
            // 
            this.btn_move.Image = global::Res.Properties.Resources.ObjMove_;
            this.btn_move.Name = "btn_move";
            this.btn_move.Size = new System.Drawing.Size(127, 22);
            this.btn_move.Tag = "Graphic.Move";
            this.btn_move.Text = "移动";
            this.btn_move.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_click
            // 
            this.btn_click.Image = global::Res.Properties.Resources.MouseClick_;
            this.btn_click.Name = "btn_click";
            this.btn_click.Size = new System.Drawing.Size(127, 22);
            this.btn_click.Tag = "Mouse.Click";
            this.btn_click.Text = "点击";
            this.btn_click.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_vis
            // 
            this.btn_vis.Image = global::Res.Properties.Resources.Visible_;
            this.btn_vis.Name = "btn_vis";
            this.btn_vis.Size = new System.Drawing.Size(127, 22);
            this.btn_vis.Tag = "Graphic.Visible";
            this.btn_vis.Text = "显隐";
            this.btn_vis.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_cadd
            // 
            this.btn_cadd.Image = global::Res.Properties.Resources.AddCurve_;
            this.btn_cadd.Name = "btn_cadd";
            this.btn_cadd.Size = new System.Drawing.Size(127, 22);
            this.btn_cadd.Tag = "Curve.Add";
            this.btn_cadd.Text = "添加";
            this.btn_cadd.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_covx
            // 
            this.btn_covx.Image = global::Res.Properties.Resources.MouseCovx_;
            this.btn_covx.Name = "btn_covx";
            this.btn_covx.Size = new System.Drawing.Size(127, 22);
            this.btn_covx.Tag = "System.Covx";
            this.btn_covx.Text = "触控";
            this.btn_covx.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_rest
            // 
            this.btn_rest.Image = global::Res.Properties.Resources.SysReset_;
            this.btn_rest.Name = "btn_rest";
            this.btn_rest.Size = new System.Drawing.Size(127, 22);
            this.btn_rest.Tag = "System.Reset";
            this.btn_rest.Text = "重启";
            this.btn_rest.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_ack
            // 
            this.btn_ack.Image = global::Res.Properties.Resources.SysAlarmAck_;
            this.btn_ack.Name = "btn_ack";
            this.btn_ack.Size = new System.Drawing.Size(127, 22);
            this.btn_ack.Tag = "System.Ack";
            this.btn_ack.Text = "确认";
            this.btn_ack.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_rtcs
            // 
            this.btn_rtcs.Image = global::Res.Properties.Resources.RTCS_;
            this.btn_rtcs.Name = "btn_rtcs";
            this.btn_rtcs.Size = new System.Drawing.Size(127, 22);
            this.btn_rtcs.Tag = "System.Rtcs";
            this.btn_rtcs.Text = "标定";
            this.btn_rtcs.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_beep
            // 
            this.btn_beep.Image = global::Res.Properties.Resources.Beep_;
            this.btn_beep.Name = "btn_beep";
            this.btn_beep.Size = new System.Drawing.Size(127, 22);
            this.btn_beep.Tag = "System.Beep";
            this.btn_beep.Text = "声响";
            this.btn_beep.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_version
            // 
            this.btn_version.Image = global::Res.Properties.Resources.Version_;
            this.btn_version.Name = "btn_version";
            this.btn_version.Size = new System.Drawing.Size(127, 22);
            this.btn_version.Tag = "System.Version";
            this.btn_version.Text = "版本";
            this.btn_version.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_randset
            // 
            this.btn_randset.Image = global::Res.Properties.Resources.Random_;
            this.btn_randset.Name = "btn_randset";
            this.btn_randset.Size = new System.Drawing.Size(127, 22);
            this.btn_randset.Tag = "Value.RandSet";
            this.btn_randset.Text = "随机数";
            this.btn_randset.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_cclear
            // 
            this.btn_cclear.Image = global::Res.Properties.Resources.ClearCurve_;
            this.btn_cclear.Name = "btn_cclear";
            this.btn_cclear.Size = new System.Drawing.Size(127, 22);
            this.btn_cclear.Tag = "Curve.Clear";
            this.btn_cclear.Text = "清数据";
            this.btn_cclear.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_caddt
            // 
            this.btn_caddt.Image = global::Res.Properties.Resources.DataLog_;
            this.btn_caddt.Name = "btn_caddt";
            this.btn_caddt.Size = new System.Drawing.Size(127, 22);
            this.btn_caddt.Tag = "Value.DtRecord";
            this.btn_caddt.Text = "数据记录";
            this.btn_caddt.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_print
            // 
            this.btn_print.Image = global::Res.Properties.Resources.Print_;
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(127, 22);
            this.btn_print.Tag = "System.Printer";
            this.btn_print.Text = "打印";
            this.btn_print.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_printh
            // 
            this.btn_printh.Image = global::Res.Properties.Resources.PrintHard_;
            this.btn_printh.Name = "btn_printh";
            this.btn_printh.Size = new System.Drawing.Size(127, 22);
            this.btn_printh.Tag = "System.HardPrint";
            this.btn_printh.Text = "硬件打印";
            this.btn_printh.Click += new System.EventHandler(this.Api_Click);
            // 
            // btn_getsdsize
            // 
            this.btn_getsdsize.Image = global::Res.Properties.Resources.GetSd_;
            this.btn_getsdsize.Name = "btn_getsdsize";
            this.btn_getsdsize.Size = new System.Drawing.Size(127, 22);
            this.btn_getsdsize.Tag = "System.GetSdSize";
            this.btn_getsdsize.Text = "读取空间";
            this.btn_getsdsize.Click += new System.EventHandler(this.Api_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.Add(btn_get);
            this.contextMenu.Items.Add(btn_Page);
            this.contextMenu.Items.Add(btn_play);
            this.contextMenu.Items.Add(btn_move);
            this.contextMenu.Items.Add(btn_click);
            this.contextMenu.Items.Add(btn_vis);
            this.contextMenu.Items.Add(btn_covx);
            this.contextMenu.Items.Add(btn_rest);
            this.contextMenu.Items.Add(btn_ack);
            this.contextMenu.Items.Add(btn_rtcs);
            this.contextMenu.Items.Add(btn_beep);
            this.contextMenu.Items.Add(btn_version);
            this.contextMenu.Items.Add(btn_randset);
            this.contextMenu.Items.Add(btn_cadd);
            this.contextMenu.Items.Add(btn_cclear);
            this.contextMenu.Items.Add(btn_caddt);
            this.contextMenu.Items.Add(btn_print);
            this.contextMenu.Items.Add(btn_printh);
            this.contextMenu.Items.Add(btn_getsdsize);
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(128, 422);
            // 
            // btn_Lock
            // 
            this.btn_Lock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btn_Lock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Lock.Image = global::Res.Properties.Resources.Lock_;
            this.btn_Lock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Lock.Location = new System.Drawing.Point(150, 0);
            this.btn_Lock.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Lock.Name = "btn_Lock";
            this.btn_Lock.Size = new System.Drawing.Size(50, 50);
            this.btn_Lock.TabIndex = 42;
            this.btn_Lock.TabStop = false;
            this.btn_Lock.Text = "   ";
            this.btn_Lock.UseVisualStyleBackColor = false;
            this.btn_Lock.Click += new System.EventHandler(this.btn_Lock_Click);
            // 
            // btn_Find
            // 
            this.btn_Find.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btn_Find.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Find.Image = global::Res.Properties.Resources.Find_;
            this.btn_Find.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Find.Location = new System.Drawing.Point(0, 50);
            this.btn_Find.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.Size = new System.Drawing.Size(200, 50);
            this.btn_Find.TabIndex = 43;
            this.btn_Find.TabStop = false;
            this.btn_Find.Text = "  Find                    ";
            this.btn_Find.UseVisualStyleBackColor = false;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // EventEditMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_Find);
            this.Controls.Add(this.btn_Lock);
            this.Controls.Add(this.btn_Cmd);
            this.Controls.Add(this.btn_CancleNote);
            this.Controls.Add(this.btn_Note);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "EventEditMenu";
            this.Size = new System.Drawing.Size(200, 100);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_CancleNote;
        private System.Windows.Forms.Button btn_Note;
        private System.Windows.Forms.Button btn_Cmd;
        private System.Windows.Forms.ToolStripMenuItem btn_Page;
        private System.Windows.Forms.ToolStripMenuItem btn_get;
        private System.Windows.Forms.ToolStripMenuItem btn_play;
        private System.Windows.Forms.ToolStripMenuItem btn_move;
        private System.Windows.Forms.ToolStripMenuItem btn_click;
        private System.Windows.Forms.ToolStripMenuItem btn_vis;
        private System.Windows.Forms.ToolStripMenuItem btn_cadd;
        private System.Windows.Forms.ToolStripMenuItem btn_covx;
        private System.Windows.Forms.ToolStripMenuItem btn_rest;
        private System.Windows.Forms.ToolStripMenuItem btn_ack;
        private System.Windows.Forms.ToolStripMenuItem btn_rtcs;
        private System.Windows.Forms.ToolStripMenuItem btn_beep;
        private System.Windows.Forms.ToolStripMenuItem btn_version;
        private System.Windows.Forms.ToolStripMenuItem btn_randset;
        private System.Windows.Forms.ToolStripMenuItem btn_cclear;
        private System.Windows.Forms.ToolStripMenuItem btn_caddt;
        private System.Windows.Forms.ToolStripMenuItem btn_print;
        private System.Windows.Forms.ToolStripMenuItem btn_printh;
        private MyControl.MyContextMenuStrip contextMenu;
        private System.Windows.Forms.Button btn_Lock;
        private System.Windows.Forms.Button btn_Find;
        private System.Windows.Forms.ToolStripMenuItem btn_getsdsize;
    }
}
