/*
 * Hosts a dockable property grid that edits project settings or any object handed to it, and
 * checks and records each edit. NewProject stores the project and shows its FunctionSet, or clears
 * the grid when given null. DirChange and ShowControlProperty swap in other objects. Each value
 * change passes through Properties_PropertyValueChanged, which validates text edits through the
 * command view, may reorder that view's item list, recolors broken text and marks the project
 * document as modified.
 */
using PropertyGridEx;
using System;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

using ZenneTro;
using ZenneTro.ProjectInfo;
using HMI.From.FormChild;
using System.Drawing.Design;
using PropertyGridEx.MyAttrs;

namespace HMI.From.FormChild
{
    public partial class SysConfigForm : DockContent
    {
        private ProjectManage project;
        private MainFrom main;
        Attribute attr_Color = new EditorAttribute(typeof(ColorEditor), typeof(UITypeEditor));
        Attribute attr_MultiTxt = new EditorAttribute(typeof(MultilineStringEditor), typeof(UITypeEditor));
        Attribute attr_TxtMaxLen = MyAttributes.MyAttrsValueHMIText(ConstValue.V_TxtMaxLength);
        Attribute attr_HexStr_Uint32 = MyAttributes.MyAttrsValueHMIStringHex(4);
        private System.ComponentModel.IContainer components;
        private PropertyGridEx.PropertyGridEx Properties;

        /// <summary>
        /// The main form is kept so the change handler can fetch the command view; project stays
        /// null until NewProject is called.
        /// </summary>
        public SysConfigForm(MainFrom main)
        {
            InitializeComponent();
            this.main = main;

        }
        void ShowControlProperty(object obj)
        {
            Properties.SelectedObject = obj;
        }
        void Properties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ///1选中的类型为Text/flowtext/flowpic并且属性类型为PropsetText 类型的 则移动到最前端
            ///2选中Text属性正确更改则颜色文本颜色为绿色
            CommandComboForm command = main.GetViewOrNew(ConstValue.viewCommand) as CommandComboForm;
            // Without a command view the handler returns before the document is marked modified,
            // so the edit goes unrecorded.
            if (command == null)
                return;
            string text_Str = "";
            object obj = e.ChangedItem.Value; //提供最新调整完成后的obj信息，obj只可能是DrawObj类型
            // The action decides which validation runs below; only PropSetText and
            // PropSetControlText are checked.
            PropSetAction action = SelectProp.getPropSet(e.ChangedItem.PropertyDescriptor, out text_Str);
            //获取当前改变属性的操作类型


            if (command.UseItemList.SeleteItem != null
                && (command.UseItemList.SeleteItem.imgIndex == (int)ObjType.Text
                || command.UseItemList.SeleteItem.imgIndex == (int)ObjType.flowText
                || command.UseItemList.SeleteItem.imgIndex == (int)ObjType.flowPic))
            { //如果选中控件类型属于数据控制类型,并且修改的属性要求为PropSetText类型,则将属性移动到最前端
                // A failed check shows the warning and returns, so the item is not moved and the
                // document is not marked modified.
                if (action == PropSetAction.PropSetText)
                {
                    StringBuilder messText = new StringBuilder();
                    if (ControlCheck.TextControlCheck(obj as DrawObj, messText) == false)
                    {
                        CustomMessageBox.Show(null, messText.ToString(), SysResource.GetString(SC.messageWarn), CustomMessageBoxIcon.Warn);
                        return;
                    }
                    // Index 0 is already the top, so the move is skipped there; for example, an
                    // item at index 3 is moved to 0.
                    if (command.UseItemList.SeleteItemIndex != 0)
                        command.UseItemList.MoveUpDown(command.UseItemList.SeleteItemIndex, 0);//移动到最上面
                }
                //修改ControlText属性的时候进行Txt类型检测
                else if (action == PropSetAction.PropSetControlText)
                {
                    StringBuilder messText = new StringBuilder();
                    if (ControlCheck.HMITextCheck(obj as DrawObj, messText) == false)
                    {
                        CustomMessageBox.Show(null, messText.ToString(), SysResource.GetString(SC.messageWarn), CustomMessageBoxIcon.Warn);
                        return;
                    }
                }
            }
            // Both the localized display name and the internal property name must match, and the
            // object must be a DrawObj with IsTextBreak set; its textEvery list is then replaced
            // by one green entry holding the whole text.
            if (e.ChangedItem.PropertyDescriptor.DisplayName == SysResource.GetString(SC.control_Text)
                    && e.ChangedItem.PropertyDescriptor.Name == ConstValue.DrawObjPropText
                    && obj is DrawObj
                    && (obj as DrawObj).IsTextBreak)
            {  //文本颜色更改为绿色

                (obj as DrawObj).textEvery.Clear();
                (obj as DrawObj).textEvery.Add(new TextEvery((obj as DrawObj).text, System.Drawing.Color.Green));

            }
            //非选中的属性发生变化则需做提醒
            if (command.UseItemList.SeleteItem == null)
            {
                command.AddMessage(SysResource.GetString(SC.message_OptionDiffent), false); //属性选择中未选择控件，但属性发生变化
            }
            //有保存
            if (project != null)
                project.Document.Modefy();
        }
        /// <summary>
        /// Reads project without a null check, so it needs NewProject to have stored a project
        /// first.
        /// </summary>
        void DirChange()
        {
            ProjectDir_Property property = project.DirSet;
            Properties.SelectedObject = property;
        }
        /// <summary>
        /// Passing null clears the grid as well as the stored project, which stops the change
        /// handler from marking any document.
        /// </summary>
        public void NewProject(ProjectManage project)
        {
            this.project = project;
            if (project != null)
            {
                Properties.SelectedObject = project.FunctionSet;
            }
            else
            {
                Properties.SelectedObject = null;
            }
        }

        /// <summary>
        /// Only the tab title is relocalized here.
        /// </summary>
        public void SetLanguage()
        {
            this.Text = SysResource.GetString(SC.FormChild_SysConfig);
        }
	
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base class
		/// release the docking content.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Wires PropertyValueChanged to the handler and fills the form with the grid, so every
		/// edit made in the grid reaches the handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.Properties = new PropertyGridEx.PropertyGridEx();
			this.SuspendLayout();
			// 
			// Properties
			// 
			this.Properties.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			this.Properties.CategoryForeColor = Color.White;
			this.Properties.CategorySplitterColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(113)))), ((int)(((byte)(175)))));
			this.Properties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Properties.DoubleBuffered = true;
			this.Properties.HelpVisible = false;
			this.Properties.LineColor = System.Drawing.SystemColors.ControlDark;
			this.Properties.Location = new System.Drawing.Point(0, 0);
			this.Properties.Name = "Properties";
			this.Properties.RenderColors = null;
			this.Properties.SelectedItemWithFocusBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.Properties.SelectedItemWithFocusForeColor = System.Drawing.Color.White;
			this.Properties.ShowCustomProperties = true;
			this.Properties.Size = new System.Drawing.Size(253, 486);
			this.Properties.TabIndex = 0;
			this.Properties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.Properties_PropertyValueChanged);
			// 
			// SysConfigForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(253, 486);
			this.Controls.Add(this.Properties);
			this.DockAreas = (((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
						| WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
						| WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "SysConfigForm";
			this.Text = "ProPertyForm";
			this.ResumeLayout(false);
	
		}
	}
}
