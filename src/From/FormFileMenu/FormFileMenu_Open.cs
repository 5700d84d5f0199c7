/*
 * Lets the user reopen a project, either from its history list or by browsing for a .kml file, and
 * hands the chosen path to main.OpenDoc. Each time the form becomes visible, ShowHistoryProject
 * reloads the records from historyInfo, builds one ProjectHistoryControl per record into
 * hisControls, and LayoutHistory stacks them in whichever pane is visible. Hiding the form
 * unsubscribes and disposes them again through ResetShowHistoryProject. The entries' top, bottom
 * and close events reorder or remove items in hisControls, pass the same change to historyInfo,
 * and lay the pane out again. hisControls is shared by all these handlers and is null before the
 * first showing and after each hide.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HMI.From.HistoryProject;
using HMI.MyControl;
using HMI.MyControl.ProjectHistory;
using HMI.OtherFunction.ProjectHistory;
using HMI.Utils;

namespace HMI.From.FormFileMenu
{
    public partial class FormFileMenu_Open : Form
    {
        #region 字段

        /// <summary>
        /// 主窗口
        /// </summary>
        private MainFrom main;

        /// <summary>
        /// Shared helper; the handlers below call its ShowLabColor, GetPictureBox and
        /// CalcPageNumberAndResetText.
        /// </summary>
        private ControltUIShowUtil showUtil;

        /// <summary>
        /// Source of the history records, read through GetHistoryRecordByDay. Moves and removals
        /// are passed to it through MoveTop, MoveBottom and DeleteHistoryPath, as well as being
        /// made to the on-screen list.
        /// </summary>
        private ProjectHistoryInfo historyInfo;

        /// <summary>
        /// Day header labels in the order label2, label1. ShowHistoryProject works on a reversed
        /// copy, so this list itself is never emptied.
        /// </summary>
        private List<Label> labs;
        /// <summary>
        /// Records from the last load. They are reloaded on each showing and left unchanged by the
        /// move and delete handlers.
        /// </summary>
        private List<HistoryInfoModel> paths;
        /// <summary>
        /// Entries of the current showing, in display order; an entry's index here decides its
        /// vertical position.
        /// </summary>
        private List<ProjectHistoryControl> hisControls;

        /// <summary>
        /// Last entry clicked or hovered. HisCloseClick reads its CreateTime when it checks paths.
        /// </summary>
        private ProjectHistoryControl curHisControl;
        #endregion

        #region 构造函数

        /// <summary>
        /// Starts with the recent pane shown. The entries themselves are built only when the form
        /// becomes visible or the computer pane is chosen.
        /// </summary>
        public FormFileMenu_Open(MainFrom main)
        {
            InitializeComponent();
            this.main = main;
             showUtil = new ControltUIShowUtil();
             historyInfo = new ProjectHistoryInfo();

            Font = new Font("微软雅黑", 9f);

            labs = new List<Label>()
            {
                label2,
                label1,
            };
            paths = historyInfo.GetHistoryRecordByDay();
            // Called only here; a second call would subscribe the three button handlers twice.
            InitControlEvent();
            Panel_RecentProject.Visible = true;
            Panel_ComputerFile.Visible = false;


        }
        #endregion

        /// <summary>
        /// Plain pass-through to the base Form.Font with no extra behaviour.
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        #region 事件

        private void FormFileMenu_Open_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hands the label under the mouse and the mouse event to showUtil for colouring. The cast
        /// uses as, so a sender that is not a Label arrives there as null.
        /// </summary>
        private void lab_MouseEventHandler(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            showUtil.ShowLabColor(lab, e);
        }
        private void InitControlEvent()
        {
            btn_RecentProject.Click += RecentProject_Click;
            btn_ComputerFile.Click += ComputerFile_Click;
            btn_BrowseProjectFile.Click += btn_BrowseProjectFile_Click;
        }
       
        #region 点击左侧切换页面
        /// <summary>
        /// Switches panes without rebuilding the list, so the entries stay in the pane they were
        /// last laid out in.
        /// </summary>
        private void RecentProject_Click(object o, EventArgs e)
        {
            btn_RecentProject.Enabled = false;
            btn_ComputerFile.Enabled = true;
            Panel_RecentProject.Visible = true;
            Panel_ComputerFile.Visible = false;
        }
        /// <summary>
        /// Rebuilds the list after the switch, so LayoutHistory, which targets the visible pane,
        /// places the new entries in the computer pane.
        /// </summary>
        private void ComputerFile_Click(object o, EventArgs e)
        {
            btn_RecentProject.Enabled = true;
            btn_ComputerFile.Enabled = false;
            Panel_RecentProject.Visible = false;
            Panel_ComputerFile.Visible = true;
            ShowHistoryProject();
        }
        #endregion

        /// <summary>
        /// The form closes before the dialog opens. Only a confirmed .kml choice reaches
        /// main.OpenDoc; cancelling opens nothing.
        /// </summary>
        private void btn_BrowseProjectFile_Click(object o, EventArgs e)
        {
            Close();
            OpenFileDialog dlg = new OpenFileDialog();    //实例化对象 
            //筛选文件夹指定文件 
            dlg.Filter = "工程文件(*.kml)|*.kml";
            if (dlg.FileName == "" && dlg.ShowDialog() == DialogResult.OK)
            {
                main.OpenDoc(dlg.FileName, true);
            }
            
        }

        /// <summary>
        /// Pairs building with disposal: each showing gets a new set of entries, and each hide
        /// disposes them.
        /// </summary>
        private void FormFileMenu_Open_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ShowHistoryProject();
            }
            else
            {
                ResetShowHistoryProject();
            }
        }

        private void ShowHistoryProject()
        {
            paths = historyInfo.GetHistoryRecordByDay();
            // Turns on scrolling for the computer pane at 48 or more records; the designer code
            // already enables it for both panes.
            if (paths.Count >= 48)
            {
                Panel_ComputerFile.AutoScroll = true;
            }
            // A fresh list is built each time and laid out in the pane that is shown, until
            // ResetShowHistoryProject disposes it.
            hisControls = new List<ProjectHistoryControl>();
            ProjectHistoryControl historyControl;
            List<Label> heads = new List<Label>(labs);
            heads.Reverse();
            // Day headers are taken from the end of the constructor's list first: label1 (the
            // recent pane's), then label2 (the computer pane's). Each header takes one label, and
            // days beyond the second get no header. The copy is made anew on every showing.
            foreach (var val in paths)
            {
                // Each dated record takes one label, not each day. If the first two dated records
                // share a day, both labels show that day.
                if (val.CreateTime != null)
                {
                    // Two spaces separate the date and the weekday; dddd follows the current
                    // culture's day names.
                    string header = val.CreateTime.Value.ToString("yyyy-MM-dd  dddd");
                    if (heads.Count > 0)
                    {
                        heads[0].Text = header;
                        heads[0].ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
                        heads.RemoveAt(0);
                    }
                }

                // Each entry is given the record's path, name and date through ProjectSaveInfo,
                // with WhetherShown 1 and SelectedShow false.
                historyControl = new ProjectHistoryControl();
                ProjectSaveInfo projectSaveInfo = new ProjectSaveInfo()
                {
                    ProjectPath = val.HistoryPath,
                    WhetherShown = 1,
                    ProjectName = val.Name,
                    SelectedShow = false,
                    CreateTime = val.CreateTime
                };
                // These five subscriptions are undone one by one in ResetShowHistoryProject; an
                // event added here must also be removed there.
                historyControl.TopClick += HisTopClick;
                historyControl.BottomClick += HisBottomClick;
                historyControl.CloseClick += HisCloseClick;
                historyControl.HisMouseEnter += HisMouseEnter;
                historyControl.HisDoubleClick += HisDoubleClick;
                historyControl.SetControlAttr(projectSaveInfo);
                // Set on the control itself because the move and delete handlers match and group
                // entries by CreateTime.
                historyControl.CreateTime = val.CreateTime;
                hisControls.Add(historyControl);
            }
            LayoutHistory();
        }

        /// <summary>
        /// Shows the entries of hisControls one below the other in the pane that is shown, and
        /// takes away those no longer listed.
        /// </summary>
        private void LayoutHistory()
        {
            // The pane is chosen at call time, so calling this after a pane switch lays the
            // entries out in the new pane.
            Panel panel = Panel_ComputerFile.Visible ? Panel_ComputerFile : Panel_RecentProject;
            // ToList takes a snapshot, because removing from panel.Controls while enumerating it
            // would throw. Removed controls only leave the pane; they are not disposed.
            // hisControls must not be null here, since Except throws on a null argument.
            foreach (ProjectHistoryControl old in panel.Controls.OfType<ProjectHistoryControl>().Except(hisControls).ToList())
            {
                panel.Controls.Remove(old);
            }
            for (int i = 0; i < hisControls.Count; i++)
            {
                // Entries start 35 pixels down, below the header at y 15, each one control height
                // lower: with height 30 they land at 35, 65 and 95.
                hisControls[i].Location = new Point(0, 35 + i * hisControls[i].Height);
                panel.Controls.Add(hisControls[i]);
            }
        }


        /// <summary>
        /// Unsubscribes and disposes every entry of the current showing, then drops the list;
        /// disposing a control also takes it off its pane. An exception stops the loop and is
        /// ignored, so hisControls may then still be set.
        /// </summary>
        private void ResetShowHistoryProject()
        {
            try
            {
                if (hisControls != null)
                {
                    foreach (ProjectHistoryControl hisControl in hisControls)
                    {
                        hisControl.TopClick -= HisTopClick;
                        hisControl.BottomClick -= HisBottomClick;
                        hisControl.CloseClick -= HisCloseClick;
                        hisControl.HisMouseEnter -= HisMouseEnter;
                        hisControl.HisDoubleClick -= HisDoubleClick;
                        hisControl.Dispose();
                    }

                    hisControls.Clear();
                    hisControls = null;
                }
            }
            catch
            {
                // ignored
            }
        }
        #region 项目文件控件事件
        /// <summary>
        /// 置顶
        /// </summary>
        /// <param name="historyControl"></param>
        private void HisTopClick(ProjectHistoryControl historyControl)
        {
            // Moves the clicked entry to the top of the whole list, but only when an earlier
            // same-day entry whose SelectedShow is false exists; that entry gets the marker.
            // Example: with [A day1, B day1, C day2], clicking B finds A at row 0 and gives [B, A,
            // C]. Clicking C finds no day2 entry above it and changes nothing.
            curHisControl = historyControl;
            ProjectHistoryControl hisCon = null;
            List<int> modelRows = new List<int>();
            List<ProjectHistoryControl> moveControls = new List<ProjectHistoryControl>();
            byte[] imgBytes = HMI.Properties.Resources.工程历史选中;
            PictureBox imgControl = showUtil.GetPictureBox(imgBytes, 30, 2, 0, 28);
            imgControl.AutoSize = true;
            // An entry is matched by itself together with CreateTime. If nothing matches, First()
            // throws, so the clicked control must still be in hisControls.
            var hit = from m in hisControls
                      where historyControl.Equals(m) && m.CreateTime == historyControl.CreateTime
                      select m;
            int index = hisControls.IndexOf(hit.First());
            if (index == 0) return;
            // Scans from the top and stops at the first match, so the marker goes to the earliest
            // same-day entry above the clicked one.
            for (int i = 0; i < index; i++)
            {

                if (hisControls[i].SelectedShow)
                    continue;
                DateTime? createTime = hisControls[index].CreateTime;
                // An entry with no date shares no day with another.
                if (createTime != null && createTime.Value.ToString("yyyy-MM-dd") == hisControls[i].CreateTime?.ToString("yyyy-MM-dd"))
                {
                    hisCon = hisControls[i];
                    // Holds the neighbour's index from before the move; this is the row passed to
                    // the helper.
                    modelRows.Add(hisControls.IndexOf(hisCon));
                    moveControls.Add(hisCon);
                    break;
                }
            }

            if (hisCon == null) return;
            ProjectHistoryControl rmCon = null;
            rmCon = hisControls[index];
            hisControls.RemoveAt(index);
            // Removing before inserting keeps the count unchanged. The entry lands at index 0,
            // ahead of every day, not only its own.
            hisControls.Insert(0, rmCon);
            // The same move is passed to the stored history, and then the pane is laid out again
            // from the reordered list.
            historyInfo.MoveTop(rmCon.Model);
            LayoutHistory();
            if (moveControls.Count <= 0) return;
            showUtil.CalcPageNumberAndResetText(modelRows, moveControls, imgControl, "置顶成功）");
        }

        /// <summary>
        /// 置底
        /// </summary>
        /// <param name="historyControl"></param>
        private void HisBottomClick(ProjectHistoryControl historyControl)
        {
            // Mirror of HisTopClick: it looks below the clicked entry for the nearest same-day
            // entry and, if one exists, moves the clicked entry to the end of the whole list.
            // Example: with [A day1, B day1, C day2], clicking A finds B and gives [B, C, A].
            // Clicking B finds no later day1 entry and changes nothing.
            curHisControl = historyControl;
            ProjectHistoryControl hisCon = null;
            List<int> modelRows = new List<int>();
            List<ProjectHistoryControl> moveControls = new List<ProjectHistoryControl>();
            byte[] imgBytes = HMI.Properties.Resources.工程历史选中;
            PictureBox imgControl = showUtil.GetPictureBox(imgBytes, 30, 2, 0, 28);
            imgControl.AutoSize = true;
            var hit = from m in hisControls
                      where historyControl.Equals(m) && m.CreateTime == historyControl.CreateTime
                      select m;
            int index = hisControls.IndexOf(hit.First());
            if (index < 0) return;
            for (int i = index + 1; i < hisControls.Count; i++)
            {
                if (hisControls[i].SelectedShow)
                    continue;
                DateTime? createTime = hisControls[index].CreateTime;
                if (createTime != null && createTime.Value.ToString("yyyy-MM-dd") == hisControls[i].CreateTime?.ToString("yyyy-MM-dd"))
                {
                    hisCon = hisControls[i];
                    modelRows.Add(hisControls.IndexOf(hisCon));
                    moveControls.Add(hisCon);
                    break;
                }
            }

            if (hisCon == null) return;
            ProjectHistoryControl rmCon = null;
            rmCon = hisControls[index];
            hisControls.RemoveAt(index);
            // Inserting at Count after the removal appends, so the entry also follows the entries
            // of every other day.
            hisControls.Insert(hisControls.Count, rmCon);
            historyInfo.MoveBottom(rmCon.Model);
            LayoutHistory();
            if (moveControls.Count <= 0) return;
            showUtil.CalcPageNumberAndResetText(modelRows, moveControls, imgControl, "置底成功）");

        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="historyControl"></param>
        private void HisCloseClick(ProjectHistoryControl historyControl)
        {
            // The last entry of its day is removed with no marker, and the method returns before
            // the paths check.
            curHisControl = historyControl;
            List<int> modelRows = new List<int>();
            List<ProjectHistoryControl> moveControls = new List<ProjectHistoryControl>();
            byte[] imgBytes = HMI.Properties.Resources.移除选中图片;
            PictureBox imgControl = showUtil.GetPictureBox(imgBytes, 17, 2, 20, 17);
            imgControl.AutoSize = false;

            ProjectHistoryControl hisCon = null;
            var hit = from m in hisControls
                      where historyControl.Equals(m) && m.CreateTime == historyControl.CreateTime
                      select m;
            int index = hisControls.IndexOf(hit.First());
            // The next entry of the same day, if any, moves up and gets the removal marker; the
            // entry itself is removed either way.
            for (int i = index + 1; i < hisControls.Count; i++)
            {
                if (hisControls[i].SelectedShow)
                    continue;
                DateTime? createTime = hisControls[index].CreateTime;
                if (createTime != null && createTime.Value.ToString("yyyy-MM-dd") == hisControls[i].CreateTime?.ToString("yyyy-MM-dd"))
                {
                    hisCon = hisControls[i];
                    modelRows.Add(hisControls.IndexOf(hisCon));
                    moveControls.Add(hisCon);
                    break;
                }
            }
            // The control is only removed from the list and the stored history. It is not
            // disposed or unsubscribed, so ResetShowHistoryProject will not see it, and paths
            // keeps its record.
            hisControls.RemoveAt(index);
            historyInfo.DeleteHistoryPath(historyControl.Model);
            LayoutHistory();
            if (moveControls.Count <= 0) return;
            showUtil.CalcPageNumberAndResetText(modelRows, moveControls, imgControl, "已删除");
            // This line is reached only after a same-day neighbour was found, which needs a
            // non-null CreateTime, so Value does not throw here. The query counts records in paths
            // sharing that day, and they still include the removed one. When exactly one is found,
            // the marker call is repeated.
            var sameTimeItems = from tmp in paths where tmp.CreateTime != null && tmp.CreateTime.Value.ToString("yyyy-MM-dd") == curHisControl.CreateTime.Value.ToString("yyyy-MM-dd") select tmp;
            if (sameTimeItems.Count() == 1)
            {
                showUtil.CalcPageNumberAndResetText(modelRows, moveControls, imgControl, "已删除");
            }
        }

        /// <summary>
        /// 鼠标移入显示
        /// </summary>
        /// <param name="historyControl"></param>
        private void HisMouseEnter(ProjectHistoryControl historyControl)
        {
            // Only records the hovered entry; nothing else reacts to the hover here.
            curHisControl = historyControl;

        }

        private void HisDoubleClick(ProjectHistoryControl historyControl)
        {
            // Opens the entry's project. Only when OpenDoc reports success is
            // main.ForthFormFileMenu hidden, if it is set; this form itself is left as it is.
            if (main.OpenDoc(historyControl.ProjectPath, true) && !object.ReferenceEquals(main.ForthFormFileMenu, null))
            {
                main.ForthFormFileMenu.Hide();
            }
        }
        #endregion

        #endregion
        #region 设计器代码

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
            // components holds only designer-created components. The panes and any entries still
            // in them are released by base.Dispose, together with the other child controls.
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
            this.Panel_ComputerFile = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_RecentProject = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_ComputerFile = new HMI.MyControl.MyPicAndTxtControl();
            this.btn_BrowseProjectFile = new HMI.MyControl.MyPicAndTxtControl();
            this.Panel_RecentProject = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Panel_ComputerFile.SuspendLayout();
            this.Panel_RecentProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_ComputerFile
            // 
            this.Panel_ComputerFile.AutoScroll = true;
            this.Panel_ComputerFile.Controls.Add(this.label2);
            this.Panel_ComputerFile.Controls.Add(this.label3);
            this.Panel_ComputerFile.Location = new System.Drawing.Point(171, 400);
            this.Panel_ComputerFile.Name = "Panel_ComputerFile";
            this.Panel_ComputerFile.Size = new System.Drawing.Size(359, 200);
            this.Panel_ComputerFile.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label2.Location = new System.Drawing.Point(20, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "2016-06-02 星期四";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label3.Location = new System.Drawing.Point(18, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(235, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "一月以前的工程请点击“更多”查看，历史工程最大容量20M";
            // 
            // btn_RecentProject
            // 
            this.btn_RecentProject.AlignType = HMI.MyControl.MyPicAndTxtControl.AlignModel.DockLeft;
            this.btn_RecentProject.Location = new System.Drawing.Point(165, 0);
            this.btn_RecentProject.Name = "btn_RecentProject";
            this.btn_RecentProject.Size = new System.Drawing.Size(120, 30);
            this.btn_RecentProject.TabIndex = 0;
            // 
            // btn_ComputerFile
            // 
            this.btn_ComputerFile.AlignType = HMI.MyControl.MyPicAndTxtControl.AlignModel.DockLeft;
            this.btn_ComputerFile.Location = new System.Drawing.Point(165, 30);
            this.btn_ComputerFile.Name = "btn_ComputerFile";
            this.btn_ComputerFile.Size = new System.Drawing.Size(120, 30);
            this.btn_ComputerFile.TabIndex = 1;
            // 
            // btn_BrowseProjectFile
            // 
            this.btn_BrowseProjectFile.AlignType = HMI.MyControl.MyPicAndTxtControl.AlignModel.DockLeft;
            this.btn_BrowseProjectFile.Location = new System.Drawing.Point(165, 60);
            this.btn_BrowseProjectFile.Name = "btn_BrowseProjectFile";
            this.btn_BrowseProjectFile.Size = new System.Drawing.Size(120, 30);
            this.btn_BrowseProjectFile.TabIndex = 2;
            // 
            // Panel_RecentProject
            // 
            this.Panel_RecentProject.AutoScroll = true;
            this.Panel_RecentProject.Controls.Add(this.label1);
            this.Panel_RecentProject.Controls.Add(this.label5);
            this.Panel_RecentProject.Location = new System.Drawing.Point(171, 95);
            this.Panel_RecentProject.Name = "Panel_RecentProject";
            this.Panel_RecentProject.Size = new System.Drawing.Size(359, 300);
            this.Panel_RecentProject.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "2016-06-02 星期四";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label5.Location = new System.Drawing.Point(18, 218);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(167, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "7天以前的工程请点击更多查看";
            // 
            // FormFileMenu_Open
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 550);
            this.Controls.Add(this.btn_RecentProject);
            this.Controls.Add(this.btn_ComputerFile);
            this.Controls.Add(this.btn_BrowseProjectFile);
            this.Controls.Add(this.Panel_RecentProject);
            this.Controls.Add(this.Panel_ComputerFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFileMenu_Open";
            this.Text = "FormFileMenu_Open";
            this.Load += new System.EventHandler(this.FormFileMenu_Open_Load);
            this.VisibleChanged += new System.EventHandler(this.FormFileMenu_Open_VisibleChanged);
            this.Panel_ComputerFile.ResumeLayout(false);
            this.Panel_ComputerFile.PerformLayout();
            this.Panel_RecentProject.ResumeLayout(false);
            this.Panel_RecentProject.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Computer pane, placed below the recent pane at y 400; it holds label2 and the note
        /// label3.
        /// </summary>
        private System.Windows.Forms.Panel Panel_ComputerFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private HMI.MyControl.MyPicAndTxtControl btn_RecentProject;
        private HMI.MyControl.MyPicAndTxtControl btn_ComputerFile;
        private HMI.MyControl.MyPicAndTxtControl btn_BrowseProjectFile;
        /// <summary>
        /// Recent pane at y 95, with the same x and width as the computer pane; it holds label1 and
        /// the note label5.
        /// </summary>
        private System.Windows.Forms.Panel Panel_RecentProject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        #endregion
    }
}
