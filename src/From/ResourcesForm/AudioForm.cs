/*
 * Lists the project's audio resources in a docked, owner-drawn list box and lets the user add,
 * delete, replace and open them. NewProject must run first: it sets project and binds audioList to
 * the project's own audio list, and the button handlers read both. Every change goes through
 * ResourceMethods, updates audioList, rebuilds the rows with ShowAudioList and saves through the
 * main form. ShowAudioList fills the list box and the shared imageFilesMallList in the same order,
 * so row i, audioList[i] and image i belong together; DrawItem and the delete handlers rely on
 * this. Each audio also gets an AudioNodeControl in the main form's content panel, named after the
 * audio, so it can be found by that name later.
 */
using ZenneTro;
using ZenneTro.ProjectInfo;
using ZenneTro.ResourcesInfoMessage;
using HMI.MyControl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace HMI.From.ResourcesForm
{
    public class AudioForm : DockContent
    {
        /// <summary>
        /// Once NewProject runs, this is the same list object as project.Resources.AudioModels, so
        /// changes here change the project's resources. Its order matches the list box rows.
        /// </summary>
        List<AudioModel> audioList;
        MainFrom mainFrom;
        /// <summary>
        /// Set by NewProject. The add and replace dialogs open in its project folder.
        /// </summary>
        ProjectManage project;
        Process videoProcess;

        private System.ComponentModel.IContainer components = null;
        private ListBox lb_Audio;
        private MyLineControl myLineControl3;
        private MyLineControl myLineControl2;
        private MyLineControl myLineControl1;
        private Button btn_Replace;
        private Button btn_AllDel;
        private Button btn_Del;
        private Button btn_Add;
        private Panel panel1;

        #region 窗体初始化/Dispose
        public AudioForm(MainFrom main)
        {
            InitializeComponent();
            // Replaced by the project's main form when NewProject runs.
            this.mainFrom = main;
            // Owner drawing with per-row heights makes the list box call lb_Audio_MeasureItem and
            // lb_Audio_DrawItem for each row.
            lb_Audio.DrawMode = DrawMode.OwnerDrawVariable;
        }
        #region 重绘ListBox
        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1) return;
            // Rows and icons are matched by index. A row that has no icon yet, as while
            // ShowAudioList refills the shared image list, is not drawn.
            if (e.Index >= ZenneTro.HmiEquipment.imageFilesMallList.Images.Count) return;

            var listBox = (ListBox)sender;
            // Selected rows get a light blue background and other rows get white. The fill also
            // erases whatever the row showed before.
            if (e.State.HasFlag(DrawItemState.Selected))
            {
                e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }
            // The icon is drawn unscaled at the row's top-left corner.
            e.Graphics.DrawImage(ZenneTro.HmiEquipment.imageFilesMallList.Images[e.Index], e.Bounds.X, e.Bounds.Y);

            // Text starts one pixel right of the icon. With a 16-pixel icon and Bounds.X of 0, x
            // is 17, and a 284-wide row leaves 267 pixels for text.
            var x = 1 + e.Bounds.X + ZenneTro.HmiEquipment.imageFilesMallList.ImageSize.Width;
            // The text box is the row's own height.
            var y = e.Bounds.Y;

            // The font's size number is reused as pixels rather than points. A 9-point font is
            // drawn 9 pixels tall instead of the 12 pixels that 9 points take at 96 DPI.
            Font newFont = new Font(e.Font.FontFamily, e.Font.Size, e.Font.Style, GraphicsUnit.Pixel);
            // Text sits at the bottom of the row. Long text is cut with an ellipsis in the middle
            // and keeps its end, so the audio name at the end of the row text stays visible.
            var format = new StringFormat { Alignment = StringAlignment.Near, Trimming = StringTrimming.EllipsisPath, LineAlignment = StringAlignment.Far };
            e.Graphics.DrawString(listBox.Items[e.Index] as string, newFont, Brushes.Black, new RectangleF(x, y, e.Bounds.Width - x, e.Bounds.Height), format);

        }

        private int GetItemHeight(MeasureItemEventArgs e)
        {
            // Every row gets the list box's current ItemHeight: 20 from InitializeComponent, or 40
            // after ShowAudioList runs on an IPC device.
            return this.lb_Audio.ItemHeight;
        }

        private void lb_Audio_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawItem(sender, e);
        }

        private void lb_Audio_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // 返回高度
            e.ItemHeight = GetItemHeight(e);
        }
        #endregion

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose. The base
        /// class then disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        # endregion

        #region 操作按钮的点击事件
        /// <summary>
        /// 添加文件
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            string filter = ResourcesFrom.InitialFilter(VariableSets.ResourcesType.Audio);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = filter;
            openFileDialog.InitialDirectory = project.description.ProjectFilePath;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // New IDs continue after the highest stored one. With IDs 0, 3 and 5, two picked
                // files get 6 and 7. With no rows, numbering starts at 0.
                int id = 0; 
                if(this.lb_Audio.Items.Count != 0)
                {
                    id = GetNewAudioID() + 1;
                }
                for (int i = 0; i < openFileDialog.SafeFileNames.Length; i++)
                {
                    string name = openFileDialog.SafeFileNames[i];
                    string path = openFileDialog.FileNames[i];
                    // A stored audio of the same name would lose its file to this one.
                    if (this.audioList.Exists(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)))
                    {
                        mainFrom.tb_notifyMessage.AddNotifyWarning(String.Format(Language.Translate("Messages.AudioExists"), name));
                        continue;
                    }
                    // AddResources hands back the new model through audio. It is appended so that
                    // it lines up with the last row of the next ShowAudioList.
                    ResourceMethods.AddResources(mainFrom, VariableSets.ResourcesType.Audio,out AudioModel audio, id, name, path);
                    this.audioList.Add(audio);

                    // The control takes the audio's name as its Name. The replace handler uses
                    // that name to find and remove it.
                    AudioNodeControl audioNodeControl = new AudioNodeControl(path, name)
                    {
                        Name = name
                    };
                    mainFrom.toolStripContainer1.ContentPanel.Controls.Add(audioNodeControl);
                    // Rows are rebuilt and the project saved once per added file, so each file is
                    // saved as soon as it is added.
                    this.ShowAudioList();
                    mainFrom.SaveData(false);
                    id++;
                }
            }
        }

        /// <summary>
        /// 移除文件
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            // Any exception from the delete or the reselection is caught and dropped, so none
            // leaves the click handler.
            try
            {
                Delete();
                int index = this.lb_Audio.SelectedIndex;
                if(index > 0)
                {
                    this.lb_Audio.SelectedIndex = index - 1;
                }
            }
            catch { }

        }
        /// <summary>
        /// 删除音频文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelAll_Click(object sender, EventArgs e)
        {
            // Multi-selection is on only while this handler runs. It is set back to single
            // selection before the rows are rebuilt.
            lb_Audio.SelectionMode = SelectionMode.MultiExtended;
            int selectedIndex = this.lb_Audio.SelectedIndex;
            // The selected row texts are collected before anything is removed, so the loop below
            // works from a fixed list.
            List<string> stringNodes = new List<string>();
            for (int i = 0; i < this.lb_Audio.SelectedItems.Count; i++)
            {
                stringNodes.Add(lb_Audio.SelectedItems[i].ToString());
            }

            for (int i = 0; i < stringNodes.Count; i++)
            {
                // Each text is turned back into an audioList index through its position among the
                // list box rows. Those rows are not rebuilt until after the loop.
                this.audioList.Remove(this.audioList[this.lb_Audio.Items.IndexOf(stringNodes[i])]);

                ResourceMethods.DeleteResource(VariableSets.ResourcesType.Audio, ResourcesFrom.GetAudioList(stringNodes[i]), mainFrom);
            }

            this.lb_Audio.SelectionMode = SelectionMode.One;
            this.lb_Audio.SelectedIndex = -1;
            ShowAudioList();
            this.mainFrom.SaveData(false);

            ResourcesFrom.DelOldFiles();
            // If the first row or no row was selected, this gives -1, which leaves nothing selected.
            this.lb_Audio.SelectedIndex = Math.Max(selectedIndex - 1, -1);
            this.lb_Audio.Focus();
        }
        /// <summary>
        /// 替换文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Replace_Click(object sender, EventArgs e)
        {
            string filter = ResourcesFrom.InitialFilter(VariableSets.ResourcesType.Audio);
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Multiselect = false,
                Filter = filter,
                InitialDirectory = project.description.ProjectFilePath
            };

            if(this.lb_Audio.SelectedIndex < 0)
            {
                mainFrom.tb_notifyMessage.AddNotifyMessage(NotifyMessage.NotifyMsg("LanguageMappingList.Resource_No_Resource_Selected", 3, "请先选择该音频资源!"));
                return;
            }
            // The old model is kept so the duplicate check can skip it and its ID can be reused
            // below.
            var oldAudio = this.audioList[this.lb_Audio.SelectedIndex];
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string name = openFileDialog.SafeFileName;
                string path = openFileDialog.FileName;
                // Another stored audio of the same name would lose its file to this one.
                if (this.audioList.Exists(a => a != oldAudio && string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)))
                {
                    mainFrom.tb_notifyMessage.AddNotifyWarning(String.Format(Language.Translate("Messages.AudioExists"), name));
                    return;
                }

                // The old resource goes through ReplaceResources before the new file is added
                // under oldAudio.ID. The replacement therefore keeps the old ID instead of taking
                // one from GetNewAudioID.
                ResourceMethods.ReplaceResources(VariableSets.ResourcesType.Audio, oldAudio, mainFrom);
                //将新的资源添加到项目中
                ResourceMethods.AddResources(mainFrom, VariableSets.ResourcesType.Audio, out AudioModel audio, oldAudio.ID, name, path);
                //移除原来的UI Control
                mainFrom.toolStripContainer1.ContentPanel.Controls.Remove(mainFrom.toolStripContainer1.ContentPanel.Controls.Find(oldAudio.Name, false)[0]);
                //添加新的UI Control
                AudioNodeControl audioNodeControl = new AudioNodeControl(audio.AudioPath, audio.Name)
                {
                    Name = audio.Name
                };
                mainFrom.toolStripContainer1.ContentPanel.Controls.Add(audioNodeControl);
                this.audioList.Add(audio);
                //刷新UI
                this.ShowAudioList();
                mainFrom.SaveData(false);
            }
        }
        #endregion
        #region 热键删除选中音频文件
        private void lb_Audio_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key, with a row selected, does anything.
            if(this.lb_Audio.SelectedIndex < 0)
            {
                return;
            }
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }
            Delete();
            // After Delete rebuilds the rows, an empty list has nothing left to select.
            if (this.lb_Audio.Items.Count == 0)
            {
                return;
            }
            // The row above the old position is selected when there is one. Otherwise the first
            // row is selected, including when the rebuild left the selection at -1.
            int index = this.lb_Audio.SelectedIndex;
            if (index > 0)
            {
                this.lb_Audio.SelectedIndex = index - 1;
            }
            else
            {
                this.lb_Audio.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 删除选中的音频文件
        /// </summary>
        private void Delete()
        {
            // The index must be valid for both the rows and audioList, because the two are
            // expected to line up. With no selection or an out-of-range index, the method returns
            // without asking.
            var selectedIndex = this.lb_Audio.SelectedIndex;
            if (selectedIndex < 0 || this.lb_Audio.SelectedIndex >= this.lb_Audio.Items.Count || this.lb_Audio.SelectedIndex >= audioList.Count)
            {
                return;
            }

            // The user must confirm with OK. Cancel, or closing the box, leaves everything as it
            // was.
            DialogResult dlg = MessageBox.Show(Language.Translate("Resources.isChecked_DeletRes"), Language.Translate("MessageBox.KindlyReminder"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlg != DialogResult.OK)
            {
                return;
            }
            //从资源集合中删除资源
            ResourceMethods.DeleteResource(VariableSets.ResourcesType.Audio, ResourcesFrom.GetAudioList(this.lb_Audio.SelectedItem.ToString()), mainFrom);
            // The model is removed by the row's position, which depends on audioList and the rows
            // having the same order.
            this.audioList.RemoveAt(this.lb_Audio.SelectedIndex);
            //刷新UI
            this.ShowAudioList();
            mainFrom.tb_notifyMessage.ShowMessage(Language.Translate("LanguageMappingList.Removed_Successfully"), NotifyType.Message);
            this.mainFrom.SaveData(false);
        }

        #endregion
        #region 根据资源集合状态刷新UI
        /// <summary>
        /// 根据资源集合状态刷新UI
        /// </summary>
        private void ShowAudioList()
        {
            // When called from another thread, the rebuild runs on the list box's UI thread
            // through Invoke, and this call returns once it is done.
            if (this.lb_Audio.InvokeRequired)
            {
                lb_Audio.Invoke(new Action(() => { ShowAudioList(); }));
                return;
            }
            // The rows and the shared image list are emptied and refilled together, so row i and
            // image i stay paired.
            this.lb_Audio.Items.Clear();
            ZenneTro.HmiEquipment.imageFilesMallList.Images.Clear();
            for (int j = 0; j < this.audioList.Count; j++)
            {
                // index picks the audio's icon from the main form's MyImageList2.
                int index = this.audioList[j].index;
                // The row text is ImageAudioNameToShow, a bar, and the name. For "A" and "x.wav"
                // it reads "A |   x.wav". The delete and open handlers pass this text to
                // ResourcesFrom.GetAudioList.
                this.lb_Audio.Items.Add(audioList[j].ImageAudioNameToShow + " |   " + audioList[j].Name);
                this.lb_Audio.Items[j] = this.audioList[j].ImageAudioNameToShow + " |   " + this.audioList[j].Name;
                // The shared list holds one image for every row, in row order. DrawItem
                // depends on this order to match icons to rows.
                ZenneTro.HmiEquipment.imageFilesMallList.Images.Add(this.mainFrom.MyImageList2.Images[index]);
            }
            // Mono draws each row as it is added, before its icon is in; drawn again with all icons.
            this.lb_Audio.Invalidate();

            // IPC devices get 40-pixel rows, which GetItemHeight then reports. Other device types
            // keep the current height.
            switch (mainFrom.hmiEquipment.hmiType)
            {
                case VariableSets.HmiType.IPC:
                    lb_Audio.ItemHeight = 40;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 获取初始化窗体
        /// <summary>
        /// 获取窗体并打开项目第一次初始化
        /// </summary>
        /// <param name="project"></param>
        public void NewProject(ProjectManage project)
        {
            // Without a parent form, nothing is bound. project and audioList stay unset, and the
            // button handlers depend on them.
            if(this.ParentForm == null)
            {
                return;
            }
            // A disposed parent form means the window was closed, so it is shown again as a
            // document in the project's dock panel.
            if (this.ParentForm.IsDisposed)
            {
                this.Show(project.HmiEquipmentData.DPanel, DockState.Document);
            }

            // Audio playback on the timeline is released before the audio list is rebound.
            if (VariableSets.timeLineWorkControl != null)
            {
                //强制停止播放
                if (VariableSets.timeLineWorkControl.audioControl != null)
                {
                    VariableSets.timeLineWorkControl.audioControl.ReleaseAudio();
                }
            }

            // The button handlers depend on these assignments. audioList becomes the project's own
            // list, not a copy.
            this.project = project;
            this.audioList = project.Resources.AudioModels;
            this.mainFrom = project.HmiEquipmentData.mainForm;
            this.ShowAudioList();

            for (int i = 0; i < audioList.Count; i++)
            {
                // A missing audio file only raises a warning. Its node control is still created
                // below.
                if (!File.Exists(audioList[i].AudioPath))
                {
                    this.mainFrom.tb_notifyMessage.AddNotifyWarning( String.Format(Language.Translate("Messages.AudioAbsenceData"),audioList[i].Name));
                }
                // One control per audio, named after that audio, is added to the main form's
                // content panel.
                mainFrom.toolStripContainer1.ContentPanel.Controls.Add(new AudioNodeControl(audioList[i].AudioPath, audioList[i].Name)
                {
                    Name = audioList[i].Name
                });
            }
        }

        #endregion
        #region 快捷键屏蔽

        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion
        #region 获取新的音频ID
        /// <summary>
        /// 获取新的音频ID
        /// </summary>
        /// <returns></returns>
        private int GetNewAudioID()
        {
            // Returns the highest ID in audioList, or 0 when the list is empty or holds no ID
            // above 0. IDs 2, 7 and 4 give 7, and btn_Add_Click then starts new files at 8.
            int id = 0;
            foreach (var item in audioList)
            {
                if (item.ID > id)
                {
                    id = item.ID;
                }
            }
            return id;
        }
        #endregion

        /// <summary>
        /// Double-clicking with no selected row does nothing. Otherwise the row text goes through
        /// ResourcesFrom.GetAudioList, as in Delete, and ResourceMethods.OpenResourceDoubleClick
        /// opens the result.
        /// </summary>
        private void lb_Audio_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            /*
             * 双击列表，打开选中的音频文件
             */
            if (this.lb_Audio.SelectedItem == null)
            {
                return;
            }
            ResourceMethods.OpenResourceDoubleClick(ResourcesFrom.GetAudioList(this.lb_Audio.SelectedItem.ToString()), this.mainFrom);
        }

        /// <summary>
        /// Builds the layout: a 36-pixel toolbar panel docked on top, with four 66-pixel buttons
        /// separated by 2-pixel lines at x 70, 140 and 210. The list box starts at y 36 and is
        /// anchored on all four sides, so it fills the rest of the window. The method also wires
        /// the list box events and the button clicks; the delete-all button goes to
        /// btn_DelAll_Click. The ItemHeight of 20 set here stays the row height unless
        /// ShowAudioList changes it for IPC devices.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Audio = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myLineControl3 = new HMI.MyControl.MyLineControl();
            this.myLineControl2 = new HMI.MyControl.MyLineControl();
            this.myLineControl1 = new HMI.MyControl.MyLineControl();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.btn_AllDel = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_Audio
            // 
            this.lb_Audio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Audio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_Audio.FormattingEnabled = true;
            this.lb_Audio.ItemHeight = 20;
            this.lb_Audio.Location = new System.Drawing.Point(0, 36);
            this.lb_Audio.Margin = new System.Windows.Forms.Padding(0);
            this.lb_Audio.Name = "lb_Audio";
            this.lb_Audio.Size = new System.Drawing.Size(284, 525);
            this.lb_Audio.TabIndex = 1;
            this.lb_Audio.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_Audio_DrawItem);
            this.lb_Audio.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lb_Audio_MeasureItem);
            this.lb_Audio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lb_Audio_KeyDown);
            this.lb_Audio.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_Audio_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.panel1.Controls.Add(this.myLineControl3);
            this.panel1.Controls.Add(this.myLineControl2);
            this.panel1.Controls.Add(this.myLineControl1);
            this.panel1.Controls.Add(this.btn_Replace);
            this.panel1.Controls.Add(this.btn_AllDel);
            this.panel1.Controls.Add(this.btn_Del);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 36);
            this.panel1.TabIndex = 0;
            // 
            // myLineControl3
            // 
            this.myLineControl3.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl3.Location = new System.Drawing.Point(210, 6);
            this.myLineControl3.Name = "myLineControl3";
            this.myLineControl3.Size = new System.Drawing.Size(2, 24);
            this.myLineControl3.TabIndex = 6;
            // 
            // myLineControl2
            // 
            this.myLineControl2.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl2.Location = new System.Drawing.Point(140, 6);
            this.myLineControl2.Name = "myLineControl2";
            this.myLineControl2.Size = new System.Drawing.Size(2, 24);
            this.myLineControl2.TabIndex = 5;
            // 
            // myLineControl1
            // 
            this.myLineControl1.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl1.Location = new System.Drawing.Point(70, 6);
            this.myLineControl1.Name = "myLineControl1";
            this.myLineControl1.Size = new System.Drawing.Size(2, 24);
            this.myLineControl1.TabIndex = 4;
            // 
            // btn_Replace
            // 
            this.btn_Replace.FlatAppearance.BorderSize = 0;
            this.btn_Replace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 243, 255);
            this.btn_Replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Replace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Replace.Location = new System.Drawing.Point(214, 4);
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.Size = new System.Drawing.Size(66, 28);
            this.btn_Replace.TabIndex = 3;
            this.btn_Replace.Text = "替换";
            this.btn_Replace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Replace.UseVisualStyleBackColor = true;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // btn_AllDel
            // 
            this.btn_AllDel.FlatAppearance.BorderSize = 0;
            this.btn_AllDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 243, 255);
            this.btn_AllDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AllDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_AllDel.Location = new System.Drawing.Point(144, 4);
            this.btn_AllDel.Name = "btn_AllDel";
            this.btn_AllDel.Size = new System.Drawing.Size(66, 28);
            this.btn_AllDel.TabIndex = 2;
            this.btn_AllDel.Text = "全部删除";
            this.btn_AllDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_AllDel.UseVisualStyleBackColor = true;
            this.btn_AllDel.Click += new System.EventHandler(this.btn_DelAll_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.FlatAppearance.BorderSize = 0;
            this.btn_Del.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 243, 255);
            this.btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Del.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Del.Location = new System.Drawing.Point(74, 4);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(66, 28);
            this.btn_Del.TabIndex = 1;
            this.btn_Del.Text = "删除";
            this.btn_Del.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.FlatAppearance.BorderSize = 0;
            this.btn_Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 243, 255);
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Add.Location = new System.Drawing.Point(2, 4);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(66, 28);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "添加";
            this.btn_Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // AudioForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 561);
            this.Controls.Add(this.lb_Audio);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AudioForm";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "音频";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
