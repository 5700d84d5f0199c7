/*
 * Sends the current project to a device over a serial port that the user picks, and keeps the port
 * list in step with Windows device-change messages. On load it fills the port list from the ports
 * present and the baud list from every UartBaud value, then preselects the project's saved baud.
 * Pressing download builds a ComDownFile from the chosen port and baud, gives it the project and
 * the shared log, and runs its SendFileBuff on a BackgroundWorker. When the worker finishes, back
 * on the UI thread, any error is logged and any returned project is passed to the main window.
 * While the worker is busy, both download and exit clicks do nothing.
 */
using HMI.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using HMI.From.FormSub.FileComDownLoad.SerialMessage;
using System.Runtime.InteropServices;
using ZenneTro.ProjectInfo;

namespace HMI.From.FormSub.FileComDownLoad
{
    public class COMDownLoadForm : Form
    {
        /// <summary>
        /// The owning main window supplies the project to send and receives any project that the
        /// download yields.
        /// </summary>
        private MainFrom mainFrom;
        private UpdateBar updateBar;
        /// <summary>
        /// Created in Load and linked to updateBar; each new ComDownFile is given this same
        /// instance, so the worker's reports go through it.
        /// </summary>
        private UpdateLogInfo logInfo;
        //下载文件
        private ComDownFile downFile = null;

        /// <summary>
        /// Windows message and event codes matched in WndProc: the device-change message, its
        /// wParam values for arrival and removal complete, and the header device type for a port.
        /// </summary>
        public const int WM_DEVICE_CHANGE = 0x219;
        public const int DBT_DEVICEARRIVAL = 0x8000;

        public const int DBT_DEVICE_REMOVE_COMPLETE = 0x8004;
        public const uint DBT_DEVTYP_PORT = 0x3;

        private IContainer components = null;
        private Label label1;
        private ComboBox cmb_SerialPort;
        private Label label2;
        private ComboBox cmb_BaudRate;
        private Label lab_FileSize;
        private Panel panel1;
        private RichTextBox rtb_Log;
        private Button btn_DownLoad;
        private Button btn_Exit;
        private BackgroundWorker bg_DownLoadFile;
        private Label label3;

        #region 获取设备名的结构体定义
        /// <summary>
        /// Mirrors the fixed leading fields of the port broadcast record; the port name follows
        /// directly after them in the same block, so the size of this struct is where the name
        /// starts.
        /// </summary>
        protected struct DEV_BROADCAST_PORT_Fixed
        {
            public uint dbcp_size;
            public uint dbcp_devicetype;
            public uint dbcp_reserved;
        }
        /// <summary>
        /// Only its device type is read, to tell port events from other devices before the port
        /// layout is assumed.
        /// </summary>
        private struct DEV_BROADCAST_HDR
        {
            public uint dbch_size;
            public uint dbch_devicetype;
            public uint dbch_reserved;
        }
        #endregion
        /// <summary>
        /// The captions in the current language, once the settings changed it.
        /// </summary>
        public void ResetLanguage()
        {
            ZenneTro.LanguageMgr.SetLanguageToForm(this);
        }

        public COMDownLoadForm(MainFrom main)
        {
            InitializeComponent();
            this.mainFrom = main;
        }
        /// <summary>
        /// 开始下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DownLoad_Click(object sender, EventArgs e)
        {
            if(cmb_SerialPort.SelectedItem==null)
            {
                MessageBox.Show("无串口设备！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            } 
            // BackgroundWorker throws InvalidOperationException if RunWorkerAsync is called while
            // it is busy, so a second click during a run just returns.
            if(this.bg_DownLoadFile.IsBusy)
            {
                return;
            }
            // The baud combo holds boxed UartBaud values, so the cast unboxes the selection; a
            // fresh ComDownFile is made for each run and is read again in RunWorkerCompleted.
            this.downFile = new ComDownFile(cmb_SerialPort.SelectedItem.ToString(),(UartBaud)cmb_BaudRate.SelectedItem);
            this.downFile.project = this.mainFrom.Project;
            this.downFile.LogInfo = logInfo;
            
            // Progress and log are reset before the start, so each run shows only its own output.
            updateBar.Value = 0;
            logInfo.ClearUpdateBar();
            logInfo.ClearLogInfo();
       
            bg_DownLoadFile.RunWorkerAsync();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Closing is refused while the worker runs, because the completion handler still uses
            // this form's fields and the main window.
            if (this.bg_DownLoadFile.IsBusy)
            {
                return;
            }
            this.Close();
        }

        private void bg_DownLoadFile_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread; BackgroundWorker catches any exception here and passes it to
            // RunWorkerCompleted as e.Error.
            this.downFile.SendFileBuff();
       
        }

        /// <summary>
        /// Runs on the UI thread once SendFileBuff returns. If the download produced a project, the
        /// main window title and settings are updated from it; if it threw, the log says why.
        /// </summary>
        private void bg_DownLoadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                logInfo.ForDownLoad(false, e.Error.Message);
            }
            // Checked even after an error, so a project set before a failure still reaches the
            // main window.
            if (this.downFile.ApplicationProject != null)
            {
                this.mainFrom.SetWindowText(this.downFile.ApplicationProject.ProjectName, this.downFile.ApplicationProject.FilePath);
                this.mainFrom.ApplicationForm.LoadProjectSetting(this.downFile.ApplicationProject);
            }
          
            updateBar.Value = 0;
          logInfo.ClearUpdateBar();
          logInfo.ClearLogInfo();
        }

        private void COMDownLoadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void cmb_SerialPort_Click(object sender, EventArgs e)
        {
      
        }

        /// <summary>
        /// A port typed by hand (a pseudo-terminal, say) joins the list and is chosen.
        /// </summary>
        private void cmb_SerialPort_Leave(object sender, EventArgs e)
        {
            string portName = this.cmb_SerialPort.Text;
            // Empty text is skipped, and AddCom ignores a name already listed, so leaving the box
            // again adds nothing.
            if (portName.Length > 0)
            {
                this.AddCom(portName);
                this.cmb_SerialPort.SelectedItem = portName;
            }
        }
        //监听设备变化事件
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICE_CHANGE)
            {
                switch (m.WParam.ToInt32())
                {
                    // Both cases read the header first and look at the port layout only when the
                    // device type is a port.
                    case DBT_DEVICEARRIVAL:
                        {
                            DEV_BROADCAST_HDR devhdr;
                            DEV_BROADCAST_PORT_Fixed devport;
                            //读取设备类型
                            devhdr =
                              (DEV_BROADCAST_HDR)Marshal.PtrToStructure(
                                  m.LParam, typeof(DEV_BROADCAST_HDR));
                            if (devhdr.dbch_devicetype == DBT_DEVTYP_PORT)
                            {
                                //读取设备名称
                                devport =
                                  (DEV_BROADCAST_PORT_Fixed)Marshal.PtrToStructure(
                                    m.LParam, typeof(DEV_BROADCAST_PORT_Fixed));
                                // dbcp_size counts the fixed fields plus the name; with three uint
                                // fields the struct is 12 bytes, so a size of 17 gives stringSize
                                // 5, read from LParam plus 12.
                                int stringSize =
                                  Convert.ToInt32(devport.dbcp_size - Marshal.SizeOf(devport));
                                IntPtr portNameRaw = new IntPtr(m.LParam.ToInt64() + Marshal.SizeOf(devport));

                                var portName = Marshal.PtrToStringAnsi(portNameRaw, stringSize);

                                this.AddCom(portName);

                                break;
                            }

                            break;
                        }
                    // Same record layout as on arrival; the decoded name is removed from the list
                    // instead of added.
                    case DBT_DEVICE_REMOVE_COMPLETE:
                        {
                            DEV_BROADCAST_HDR devhdr;
                            DEV_BROADCAST_PORT_Fixed devport;
                            //读取设备类型
                            devhdr =
                              (DEV_BROADCAST_HDR)Marshal.PtrToStructure(
                                  m.LParam, typeof(DEV_BROADCAST_HDR));
                            if (devhdr.dbch_devicetype == DBT_DEVTYP_PORT)
                            {
                                //读取设备名称
                                devport =
                                  (DEV_BROADCAST_PORT_Fixed)Marshal.PtrToStructure(
                                    m.LParam, typeof(DEV_BROADCAST_PORT_Fixed));
                                int stringSize =
                                  Convert.ToInt32(devport.dbcp_size - Marshal.SizeOf(devport));
                                IntPtr portNameRaw = new IntPtr(m.LParam.ToInt64() + Marshal.SizeOf(devport));

                                var portName = Marshal.PtrToStringAnsi(portNameRaw, stringSize);

                                this.DelCom(portName);

                            }

                            break;
                        }

                }


            }

            // Every message, device change or not, still reaches the base handler so the form
            // keeps its normal behaviour.
            base.WndProc(ref m);
        }
        /// <summary>
        /// 删除USB虚拟串口
        /// </summary>
        /// <param name="portName"></param>
        private void DelCom(string portName)
        {
            // The combo is null until InitializeComponent has run; the guard lets an early device
            // message pass with no effect.
            if (this.cmb_SerialPort == null)
            {
                return;
            }
            for (int i = 0; i < this.cmb_SerialPort.Items.Count; i++)
            {
                // Matches by exact string and removes only the first equal item.
                if (portName == this.cmb_SerialPort.Items[i].ToString())
                {
                    this.cmb_SerialPort.Items.RemoveAt(i);
                    break;
                }
            }
        }
        /// <summary>
        /// 插入USB虚拟串口
        /// </summary>
        /// <param name="portName"></param>
        private void AddCom(string portName)
        {
            if (this.cmb_SerialPort == null)
            {
                return;
            }
             // Startup, device arrival and the Leave handler can all offer the same port, and this
             // check keeps each name listed once.
             for (int i = 0; i < this.cmb_SerialPort.Items.Count; i++)
            {
                if (portName == this.cmb_SerialPort.Items[i].ToString())
                {
                    return;
                }
            }

            this.cmb_SerialPort.Items.Add(portName);
            
            // When nothing is chosen, the first item in the list becomes the selection; an
            // existing choice is left as it is.
            if (this.cmb_SerialPort.SelectedIndex == -1)
            {
                this.cmb_SerialPort.SelectedIndex = 0;
            }

        }

        private void COMDownLoadForm_Load(object sender, EventArgs e)
        {
            // These must exist before AddCom runs below and before any download, because both use
            // them.
            updateBar = new UpdateBar(panel1);
            logInfo = new UpdateLogInfo(rtb_Log);
            logInfo.UpdateBar = updateBar;
            // Device-change messages never come outside Windows: the list starts from the ports there are.
            foreach (string portName in SerialPort.GetPortNames())
            {
                this.AddCom(portName);
            }
            foreach (UartBaud baud in Enum.GetValues(typeof(UartBaud)))
            {
                this.cmb_BaudRate.Items.Add(baud);
            }
            // The list holds every UartBaud value, so the project's saved baud is normally found
            // and selected.
            this.cmb_BaudRate.SelectedItem = this.mainFrom.Project.MiscParams.Baud;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The port combo uses DropDown so a name can be typed, and the baud combo uses
        /// DropDownList so only listed values can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmb_SerialPort = new ComboBox();
            this.label2 = new Label();
            this.cmb_BaudRate = new ComboBox();
            this.lab_FileSize = new Label();
            this.panel1 = new Panel();
            this.rtb_Log = new RichTextBox();
            this.btn_DownLoad = new Button();
            this.btn_Exit = new Button();
            this.bg_DownLoadFile = new BackgroundWorker();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "串口：";
            // 
            // cmb_SerialPort
            // 
            this.cmb_SerialPort.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmb_SerialPort.FormattingEnabled = true;
            this.cmb_SerialPort.Location = new Point(71, 12);
            this.cmb_SerialPort.Name = "cmb_SerialPort";
            this.cmb_SerialPort.Size = new Size(121, 20);
            this.cmb_SerialPort.TabIndex = 1;
            this.cmb_SerialPort.Click += new EventHandler(this.cmb_SerialPort_Click);
            this.cmb_SerialPort.Leave += new EventHandler(this.cmb_SerialPort_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(212, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "波特率：";
            // 
            // cmb_BaudRate
            // 
            this.cmb_BaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_BaudRate.FormattingEnabled = true;
            this.cmb_BaudRate.Location = new Point(271, 12);
            this.cmb_BaudRate.Name = "cmb_BaudRate";
            this.cmb_BaudRate.Size = new Size(121, 20);
            this.cmb_BaudRate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "文件大小：";
            // 
            // lab_FileSize
            // 
            this.lab_FileSize.AutoSize = true;
            this.lab_FileSize.Location = new Point(83, 45);
            this.lab_FileSize.Name = "lab_FileSize";
            this.lab_FileSize.Size = new Size(0, 12);
            this.lab_FileSize.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new Point(12, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(380, 22);
            this.panel1.TabIndex = 6;
            // 
            // rtb_Log
            // 
            this.rtb_Log.BackColor = SystemColors.Window;
            this.rtb_Log.BorderStyle = BorderStyle.FixedSingle;
            this.rtb_Log.Location = new Point(12, 100);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new Size(380, 150);
            this.rtb_Log.TabIndex = 7;
            this.rtb_Log.Text = "";
            // 
            // btn_DownLoad
            // 
            this.btn_DownLoad.Location = new Point(236, 260);
            this.btn_DownLoad.Name = "btn_DownLoad";
            this.btn_DownLoad.Size = new Size(75, 23);
            this.btn_DownLoad.TabIndex = 8;
            this.btn_DownLoad.Text = "下载";
            this.btn_DownLoad.UseVisualStyleBackColor = true;
            this.btn_DownLoad.Click += new EventHandler(this.btn_DownLoad_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Location = new Point(317, 260);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new Size(75, 23);
            this.btn_Exit.TabIndex = 9;
            this.btn_Exit.Text = "退出";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new EventHandler(this.btn_Exit_Click);
            // 
            // bg_DownLoadFile
            // 
            this.bg_DownLoadFile.DoWork += new DoWorkEventHandler(this.bg_DownLoadFile_DoWork);
            this.bg_DownLoadFile.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bg_DownLoadFile_RunWorkerCompleted);
            // 
            // COMDownLoadForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(404, 295);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_DownLoad);
            this.Controls.Add(this.rtb_Log);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lab_FileSize);
            this.Controls.Add(this.cmb_BaudRate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_SerialPort);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COMDownLoadForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "串口下载";
            this.FormClosing += new FormClosingEventHandler(this.COMDownLoadForm_FormClosing);
            this.Load += new EventHandler(this.COMDownLoadForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
