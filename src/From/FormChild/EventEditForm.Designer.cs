namespace HMI.From.FormChild
{
    partial class EventEditForm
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
            this.contextMenu_EventSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip_APITip = new System.Windows.Forms.ToolTip(this.components);
            this.tsFiles = new FarsiLibrary.Win.FATabStrip();
            this.ilAutocomplete = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.lab_Tip = new System.Windows.Forms.Label();
            this.contextMenu_EventSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu_EventSelect
            // 
            this.contextMenu_EventSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenu_EventSelect.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.contextMenu_EventSelect.Name = "contextMenu_EventSelect";
            this.contextMenu_EventSelect.Size = new System.Drawing.Size(108, 48);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem2.Text = "修改事件名称";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuItem3.Text = "删除该事件";
            // 
            // tsFiles
            // 
            this.tsFiles.AccessibleName = "";
            this.tsFiles.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tsFiles.AlwaysShowClosebutton = true;
            this.tsFiles.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tsFiles.CapStyle = FarsiLibrary.Win.TabStyles.WinRar;
            this.tsFiles.ClosebuttonVisible = false;
            this.tsFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsFiles.HelpTextVisible = false;
            this.tsFiles.ImageList = this.ilAutocomplete;
            this.tsFiles.Location = new System.Drawing.Point(0, 0);
            this.tsFiles.Name = "tsFiles";
            this.tsFiles.RightMouseSelectsTab = true;
            this.tsFiles.Size = new System.Drawing.Size(361, 362);
            this.tsFiles.Style = FarsiLibrary.Win.TabStyles.VSNetTab;
            this.tsFiles.TabIndex = 24;
            this.tsFiles.Text = "faTabStrip1";
            this.tsFiles.TabStripItemSelectionChanged += new FarsiLibrary.Win.TabStripItemSelectionChangedHandler(this.tsFiles_TabStripItemSelectionChanged);
            this.tsFiles.TabIndexChanged += new System.EventHandler(this.tsFiles_TabIndexChanged);
            // 
            // ilAutocomplete
            // 
            this.ilAutocomplete.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // button1
            // 
            this.button1.AccessibleName = "Label";
            this.button1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolTip;
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Enabled = false;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(263, 167);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(81, 27);
            this.button1.TabIndex = 27;
            this.button1.Text = "测试中";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // lab_Tip
            // 
            this.lab_Tip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolTip;
            this.lab_Tip.AutoEllipsis = true;
            this.lab_Tip.AutoSize = true;
            this.lab_Tip.BackColor = System.Drawing.SystemColors.Control;
            this.lab_Tip.Enabled = false;
            this.lab_Tip.Location = new System.Drawing.Point(0, 164);
            this.lab_Tip.Name = "lab_Tip";
            this.lab_Tip.Size = new System.Drawing.Size(77, 12);
            this.lab_Tip.TabIndex = 28;
            this.lab_Tip.Text = "情提示信息...";
            this.lab_Tip.Visible = false;
            // 
            // EventEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 362);
            this.Controls.Add(this.lab_Tip);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tsFiles);
            this.Name = "EventEditForm";
            this.TabText = "事件编辑";
            this.Text = "事件编辑";
            this.MouseLeave += new System.EventHandler(this.EventEditForm_MouseLeave);
            this.contextMenu_EventSelect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenu_EventSelect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private FarsiLibrary.Win.FATabStrip tsFiles;
        private System.Windows.Forms.ImageList ilAutocomplete;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolTip toolTip_APITip;
        private System.Windows.Forms.Label lab_Tip;
    }
}
