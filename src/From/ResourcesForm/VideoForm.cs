/*
 * Manages the video resources of an open project in a docked panel. Each video is a file in the
 * project's video folder plus a JSON record named after its numeric ID with the .xg extension.
 * Add, replace, delete and delete-all first have the main form save the project, then change files
 * on disk, then call ShowVideoList, which rebuilds videoList and the list box from the .xg
 * records. NewProject must run first, because it sets project and gives videoList its first value.
 * Double-clicking an entry plays the video in a bundled player process, and closing the form ends
 * that process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro;
using ZenneTro.ProjectInfo;
using ZenneTro.ResourcesInfoMessage;
using HMI.MyControl;

namespace HMI.From.ResourcesForm
{
    /// <summary>
    /// Shown as a docked tab whose close button is hidden. Its tab context menu is borrowed from
    /// the main form in the constructor.
    /// </summary>
    public class VideoForm : DockContent
    {
        /// <summary>
        /// Holds every record read from the .xg files at the last ShowVideoList, including IDs
        /// outside the device range that the list box hides. It stays null until ShowVideoList
        /// first runs on an open project.
        /// </summary>
        private List<VideoModel> videoList = null; //视频列表
        private MainFrom mainForm = null;          //主窗口

        /// <summary>
        /// Set by NewProject. ProjPath and VideosPath are joined by plain concatenation, so every
        /// file path built here relies on those values carrying their own separators.
        /// </summary>
        private ProjectManage project = null;      //项目
        /// <summary>
        /// Only the player started by the latest double-click is kept here, and FormClosing ends
        /// it.
        /// </summary>
        private System.Diagnostics.Process videoProcess = null;//调用外部程序

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lb_Videos;
        private HMI.MyControl.MyLineControl myLineControl3;
        private HMI.MyControl.MyLineControl myLineControl2;
        private HMI.MyControl.MyLineControl myLineControl1;
        private System.Windows.Forms.Button btn_Replace;
        private System.Windows.Forms.Button btn_AllDel;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Panel panel1;

        public VideoForm(MainFrom mainFrom)
        {
            InitializeComponent();
            this.TabPageContextMenuStrip = mainFrom.contextMenuStrip_Close;

            this.mainForm = mainFrom;
        }

        //添加
        private void btn_Add_Click(object sender, EventArgs e)
        {
            //如果存在或者保存过程不可用
            if (this.mainForm.SaveProject() == false)
            {
                // When the first save returns false, the handler saves again. Only if this save
                // and a third both return true does it run itself once more from the start;
                // otherwise it does nothing.
                if (this.mainForm.SaveProject() == true)
                {
                    if (this.mainForm.SaveProject() == true) btn_Add_Click(null, null);
                }
            }
            else
            {
                //工程已打开
                if (this.mainForm.project.isProject)
                {
                    try
                    {
                        //打开窗口
                        OpenFileDialog openFile = new OpenFileDialog();
                        openFile.Title = "选择视频";
                        openFile.InitialDirectory = this.mainForm.project.ProjPath;
                        openFile.Filter = "所有图形文件|*.asf; *.avi; *.dat; *.mov; *.moov; *.mpeg; *.mpg; *.qt; *.wmf; *.webm;*.MP4;";
                        openFile.Multiselect = false;

                        if (openFile.ShowDialog() == DialogResult.OK)
                        {
                            //初始导入视频
                            string path = openFile.FileName;
                            //获取文件名
                            string name = Path.GetFileName(path);
                            // A stored video of the same name would lose its file to this one.
                            if (this.videoList.Exists(v => string.Equals(v.videoName, name, StringComparison.OrdinalIgnoreCase)))
                            {
                                MessageBox.Show("视频已存在：" + name);
                                return;
                            }

                            //新建视频结构
                            VideoModel model = new VideoModel();
                            // GetNewVideoID shows its own message and returns 0 when no ID is
                            // free, so 0 aborts here before anything is copied or written.
                            model.ID = GetNewVideoID();
                            if (model.ID == 0) return;
                            model.videoName = name;
                            string filePathVideo = project.ProjPath + project.VideosPath;
                            if (!Directory.Exists(filePathVideo)) Directory.CreateDirectory(filePathVideo);

                            //复制视频到工程目录
                            string targetPath = filePathVideo + name;
                            // The copy is skipped when the chosen file already is the target in
                            // the video folder, since File.Copy onto the same file throws. The
                            // case-insensitive compare matches Windows paths.
                            if (!string.Equals(Path.GetFullPath(path), Path.GetFullPath(targetPath), StringComparison.OrdinalIgnoreCase))
                                File.Copy(path, targetPath, true);

                            //保存视频信息
                            File.WriteAllText(filePathVideo + model.ID + ".xg", JsonHelper.ObjectToJson(model));

                            // Reloads from disk so that videoList and the list box pick up the new
                            // record.
                            this.ShowVideoList();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("视频路径过长:" + ex.Message);
                    }
                }
            }
        }

        //删除
        private void btn_Del_Click(object sender, EventArgs e)
        {
            //如果存在或者保存过程不可用
            if (this.mainForm.SaveProject() == false)
            {
                // Same save-and-retry sequence as in btn_Add_Click.
                if (this.mainForm.SaveProject() == true)
                {
                    if (this.mainForm.SaveProject() == true) btn_Del_Click(null, null);
                }
            }
            else
            {
                if (this.lb_Videos.SelectedItem == null)
                {
                    MessageBox.Show("请选中一个进行删除");
                    return;
                }
                //获取文件路径
                string videosPath = this.project.ProjPath + this.project.VideosPath;
                // The list box removal only matters briefly, since ShowVideoList below clears the
                // list and refills it from the .xg files that remain.
                VideoModel videoModel = this.lb_Videos.SelectedItem as VideoModel;
                if (videoModel == null) return;
                //删除控件上显示的文件
                this.lb_Videos.Items.Remove(videoModel);
                //删除视频信息文件
                if (File.Exists(videosPath + videoModel.ID + ".xg")) File.Delete(videosPath + videoModel.ID + ".xg");

                //删除视频文件
                if (File.Exists(videosPath + videoModel.videoName)) File.Delete(videosPath + videoModel.videoName);
                this.ShowVideoList();
            }
        }

        //替换
        private void btn_Replace_Click(object sender, EventArgs e)
        {
            //如果存在或者保存过程不可用
            if (this.mainForm.SaveProject() == false)
            {
                // Same save-and-retry sequence as in btn_Add_Click.
                if (this.mainForm.SaveProject() == true)
                {
                    if (this.mainForm.SaveProject() == true) btn_Replace_Click(null, null);
                }
            }
            else
            {
                if (this.lb_Videos.SelectedItem == null)
                {
                    MessageBox.Show("请选中一个进行替换");
                    return;
                }
                try
                {
                    //打开文件窗口
                    OpenFileDialog openFile = new OpenFileDialog();
                    openFile.Filter = "所有图形文件|*.asf; *.avi; *.dat; *.mov; *.moov; *.mpeg; *.mpg; *.qt; *.wmf; *.webm;*.MP4;";
                    openFile.Title = "选择视频";
                    openFile.InitialDirectory = this.mainForm.project.ProjPath;
                    openFile.Multiselect = false;


                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        // The selection is read after the dialog closes, so it is whatever was
                        // selected when the user confirmed.
                        VideoModel videoModel = this.lb_Videos.SelectedItem as VideoModel;

                        string path = openFile.FileName;//路径
                        string name = Path.GetFileName(path); //获取文件名

                        string filePathVideo = project.ProjPath + project.VideosPath;    //视频储存根路径

                        if (videoModel != null)
                        {
                            // Another stored video of the same name would lose its file to this one.
                            if (this.videoList.Exists(v => v.ID != videoModel.ID && string.Equals(v.videoName, name, StringComparison.OrdinalIgnoreCase)))
                            {
                                MessageBox.Show("视频已存在：" + name);
                                return;
                            }
                            if (!Directory.Exists(filePathVideo)) Directory.CreateDirectory(filePathVideo);

                            string targetPath = filePathVideo + name;
                            // When source and target differ, the old video file is deleted before
                            // the copy. Example: record 3 names a.mp4 and the user picks b.mp4
                            // from another folder; a.mp4 is deleted, b.mp4 is copied in, and 3.xg
                            // is rewritten to name b.mp4. Picking the file already in the folder
                            // only updates the record.
                            if (!string.Equals(Path.GetFullPath(path), Path.GetFullPath(targetPath), StringComparison.OrdinalIgnoreCase))
                            {
                                //删除原视频文件
                                string oldPath = filePathVideo + videoModel.videoName;
                                if (File.Exists(oldPath)) File.Delete(oldPath);
                                File.Copy(path, targetPath, true);
                            }

                            // The ID stays the same, so the record file of that ID is overwritten
                            // in place.
                            videoModel.videoName = name;
                            File.WriteAllText(filePathVideo + videoModel.ID + ".xg", JsonHelper.ObjectToJson(videoModel));

                            this.ShowVideoList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //全部删除
        private void btn_AllDel_Click(object sender, EventArgs e)
        {
            //如果存在或者保存过程不可用
            if (this.mainForm.SaveProject() == false)
            {
                // Same save-and-retry sequence as in btn_Add_Click.
                if (this.mainForm.SaveProject() == true)
                {
                    if (this.mainForm.SaveProject() == true) btn_AllDel_Click(null, null);
                }
            }
            else
            {
                try
                {
                    string msg = "是否删除全部视频";

                    if (MessageBox.Show(msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        string videosPath = this.project.ProjPath + this.project.VideosPath;
                        if (Directory.Exists(videosPath))
                        {
                            // Deletes every file directly in the video folder: records, videos and
                            // anything else placed there. Subfolders are left alone.
                            foreach (var file in Directory.GetFiles(videosPath)) File.Delete(file);
                        }
                        this.ShowVideoList();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 显示视频列表
        /// </summary>
        private void ShowVideoList()
        {
            // Does nothing when no project is open, leaving videoList and the list box as they
            // were.
            if (this.project.isProject)
            {
                //视频列表结构体
                this.videoList = new List<VideoModel>();
                this.lb_Videos.Items.Clear();

                //获取视频列表
                string videoListPath = this.project.ProjPath + this.project.VideosPath;
                if (Directory.Exists(videoListPath))
                {
                    // Only .xg records drive the list, so a video file without a record never
                    // appears.
                    var allFile = Directory.GetFiles(videoListPath, "*.xg");

                    //循序保存到集合中
                    foreach (var path in allFile)
                    {
                        string json = File.ReadAllText(path);
                        VideoModel model = JsonHelper.JsonToObject<VideoModel>(json);
                        // A record that deserializes to null is skipped rather than listed.
                        if (model != null) this.videoList.Add(model);
                    }
                    var shownVideos = this.videoList;
                    // Equal start and end IDs turn the range filter off, and every record is
                    // shown. Example: with start 1 and end 10, a record with ID 12 stays in
                    // videoList, so it still counts in duplicate-name checks and in
                    // GetNewVideoID's count, but it is not listed.
                    if (this.project.device.ImageIDStart != this.project.device.ImageIDEnd)
                    {
                        shownVideos = videoList.FindAll(v => v.ID >= this.project.device.ImageIDStart && v.ID <= this.project.device.ImageIDEnd);
                    }
                    //显示视频信息
                    foreach (var item in shownVideos) this.lb_Videos.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// 创建新工程
        /// </summary>
        public void NewProject(ProjectManage project)
        {
            // Every path used by the other handlers, and the first videoList, come from this call.
            this.project = project;
            this.ShowVideoList();
        }

        private void lb_Video_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach this handler even while the list box has
            // focus. The handlers receive null event arguments, which they never read.
            if (e.KeyData == Keys.F6) this.btn_Add_Click(sender, null);
            if (e.KeyData == Keys.F7) this.btn_Del_Click(sender, null);
            if (e.KeyData == Keys.F8) this.btn_Replace_Click(sender, null);
        }

        //获取新ID
        private int GetNewVideoID()
        {
            // Refuses as soon as the number of loaded records reaches the end ID, before the range
            // is searched.
            if (this.videoList.Count >= this.project.device.ImageIDEnd)
            {
                MessageBox.Show("视频数目超过最大值");

                return 0;
            }
            // Returns the lowest free ID in the inclusive device range. Example: range 1 to 5 with
            // records 1, 2 and 4 gives 3. With 1 through 5 all taken, the loop ends and 0 is
            // returned after the message.
            for (int i = this.project.device.ImageIDStart; i <= this.project.device.ImageIDEnd; i++)
            {
                var model = this.videoList.Find(v => v.ID == i);

                //如果没找到
                if (model == null)

                    return i;
            }
            MessageBox.Show("视频数目超过最大值");

            return 0;
        }

        private void lb_Videos_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key goes through the same save step and removal as the delete button.
            if (e.KeyCode == Keys.Delete) this.btn_Del_Click(sender, null);
        }

        private void lb_Videos_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.lb_Videos.SelectedItem == null) return;

                VideoModel videoModel = this.lb_Videos.SelectedItem as VideoModel;
                string filePathVideo = this.project.ProjPath + this.project.VideosPath;
                if (videoModel != null)
                {
                    string videoPath = filePathVideo + videoModel.videoName; //视频储存路径
                    if (File.Exists(videoPath))
                    {
                        //播放器路径
                        string filePath = Application.StartupPath + @"\MediaPlayer\MediaPlayer\MediaPlayer.exe";

                        // The player must sit under the application's start-up folder. The video
                        // path is wrapped in quotes so that a name with spaces arrives as one
                        // argument.
                        if (File.Exists(filePath))
                        {
                            var startInfo = new System.Diagnostics.ProcessStartInfo();
                            startInfo.FileName = filePath;
                            startInfo.Arguments = "\"" + videoPath + "\"";
                            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                            // Replaces any earlier reference, so only this latest player is ended
                            // when the form closes.
                            this.videoProcess = System.Diagnostics.Process.Start(startInfo);
                        }
                        else MessageBox.Show("内启媒体播放器未打开：\\HMIConfigurator\\MediaPlayer\\MediaPlayer.exe");
                    }
                    else MessageBox.Show("视频文件不存在：" + videoPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("双击打开视频错误：" + ex.Message);
            }
        }


        //右键选中并检查视频文件
        private void lb_Videos_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // IndexFromPoint returns a negative value when the pointer is off every item,
                    // which leaves the current selection unchanged.
                    int index = this.lb_Videos.IndexFromPoint(e.X, e.Y);
                    if (index >= 0) this.lb_Videos.SelectedIndex = index;

                    if (this.lb_Videos.SelectedItem == null) return;

                    VideoModel videoModel = this.lb_Videos.SelectedItem as VideoModel;
                    string filePath = this.project.ProjPath + this.project.VideosPath;
                    if (videoModel != null)
                    {
                        string videoPath = filePath + videoModel.videoName;

                        if (!File.Exists(videoPath)) MessageBox.Show("视频文件不存在：" + videoPath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lb_Videos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Repeats the missing-file warning of the right-button MouseDown for a right
                // double-click.
                if (e.Button == MouseButtons.Right)
                {
                    if (this.lb_Videos.SelectedItem == null) return;

                    VideoModel videoModel = this.lb_Videos.SelectedItem as VideoModel;
                    string filePath = this.project.ProjPath + this.project.VideosPath;
                    if (videoModel != null)
                    {
                        string videoPath = filePath + videoModel.videoName;

                        if (!File.Exists(videoPath)) MessageBox.Show("视频文件不存在：" + videoPath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //关闭退出
        private void VideoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Kill is skipped when the player has already exited. The reference is closed and
                // cleared either way, so a later close finds nothing to end.
                if (this.videoProcess != null)
                {
                    //关闭视频的播放
                    if (!this.videoProcess.HasExited) this.videoProcess.Kill();
                    this.videoProcess.Close();
                    this.videoProcess = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("关闭视频报错：" + ex.Message);
            }
        }

        //刷新
        public void DisPlay()
        {
            // Invoke runs ShowVideoList on the form's UI thread and waits for it, so other threads
            // can trigger a refresh. The form's window handle must already exist.
            this.Invoke(new MethodInvoker(this.ShowVideoList));
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only when disposing explicitly, then lets
            // DockContent release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the button strip above the list box and wires every handler. The form's KeyDown
        /// goes to lb_Video_KeyDown, and the list box's KeyDown goes to lb_Videos_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Videos = new System.Windows.Forms.ListBox();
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
            // lb_Videos
            // 
            this.lb_Videos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Videos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_Videos.FormattingEnabled = true;
            this.lb_Videos.ItemHeight = 12;
            this.lb_Videos.Location = new System.Drawing.Point(0, 32);
            this.lb_Videos.Margin = new System.Windows.Forms.Padding(0);
            this.lb_Videos.Name = "lb_Videos";
            this.lb_Videos.Size = new System.Drawing.Size(284, 228);
            this.lb_Videos.TabIndex = 0;
            this.lb_Videos.DoubleClick += new System.EventHandler(this.lb_Videos_DoubleClick);
            this.lb_Videos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lb_Videos_KeyDown);
            this.lb_Videos.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_Videos_MouseDoubleClick);
            this.lb_Videos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Videos_MouseDown);
            // 
            // myLineControl3
            // 
            this.myLineControl3.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl3.Location = new System.Drawing.Point(168, 4);
            this.myLineControl3.Name = "myLineControl3";
            this.myLineControl3.Size = new System.Drawing.Size(2, 22);
            this.myLineControl3.TabIndex = 7;
            // 
            // myLineControl2
            // 
            this.myLineControl2.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl2.Location = new System.Drawing.Point(112, 4);
            this.myLineControl2.Name = "myLineControl2";
            this.myLineControl2.Size = new System.Drawing.Size(2, 22);
            this.myLineControl2.TabIndex = 6;
            // 
            // myLineControl1
            // 
            this.myLineControl1.BackColor = System.Drawing.Color.Transparent;
            this.myLineControl1.Location = new System.Drawing.Point(56, 4);
            this.myLineControl1.Name = "myLineControl1";
            this.myLineControl1.Size = new System.Drawing.Size(2, 22);
            this.myLineControl1.TabIndex = 5;
            // 
            // btn_Replace
            // 
            this.btn_Replace.FlatAppearance.BorderSize = 0;
            this.btn_Replace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(204, 228, 247);
            this.btn_Replace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
            this.btn_Replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Replace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Replace.Location = new System.Drawing.Point(116, 3);
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.Size = new System.Drawing.Size(50, 24);
            this.btn_Replace.TabIndex = 3;
            this.btn_Replace.Text = "替换";
            this.btn_Replace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Replace.UseVisualStyleBackColor = false;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // btn_AllDel
            // 
            this.btn_AllDel.FlatAppearance.BorderSize = 0;
            this.btn_AllDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(204, 228, 247);
            this.btn_AllDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
            this.btn_AllDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AllDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_AllDel.Location = new System.Drawing.Point(172, 3);
            this.btn_AllDel.Name = "btn_AllDel";
            this.btn_AllDel.Size = new System.Drawing.Size(74, 24);
            this.btn_AllDel.TabIndex = 4;
            this.btn_AllDel.Text = "全部删除";
            this.btn_AllDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_AllDel.UseVisualStyleBackColor = false;
            this.btn_AllDel.Click += new System.EventHandler(this.btn_AllDel_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.FlatAppearance.BorderSize = 0;
            this.btn_Del.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(204, 228, 247);
            this.btn_Del.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
            this.btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Del.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Del.Location = new System.Drawing.Point(60, 3);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(50, 24);
            this.btn_Del.TabIndex = 2;
            this.btn_Del.Text = "删除";
            this.btn_Del.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Del.UseVisualStyleBackColor = false;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.FlatAppearance.BorderSize = 0;
            this.btn_Add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(204, 228, 247);
            this.btn_Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Add.Location = new System.Drawing.Point(4, 3);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(50, 24);
            this.btn_Add.TabIndex = 1;
            this.btn_Add.Text = "添加";
            this.btn_Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.myLineControl3);
            this.panel1.Controls.Add(this.myLineControl2);
            this.panel1.Controls.Add(this.myLineControl1);
            this.panel1.Controls.Add(this.btn_Replace);
            this.panel1.Controls.Add(this.btn_AllDel);
            this.panel1.Controls.Add(this.btn_Del);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 32);
            this.panel1.TabIndex = 1;
            // 
            // VideoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lb_Videos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "VideoForm";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "视频";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lb_Video_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
