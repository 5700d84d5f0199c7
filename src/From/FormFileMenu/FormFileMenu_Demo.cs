/*
 * Lets the user pick a device series and model and then open a demo. On load it binds both combo
 * boxes to enum lists, fills two flow panels with one demo entry each and selects the demo kit
 * defaults. It then starts a worker that starts the kit and its FPGA firmware download, and label5
 * shows how that ended. Both entries raise one shared handler, which stores the demo mode and
 * model, raises the global refresh and closes the window. Closing turns the kit link off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenneTro;
using ZenneTro.ProjectInfo;
using ZenneTro.ATKDemoManage;
using ZenneTro.ATKDemoManage.DemoBase;
using HMI;
using HMI.MyControl.DemoShow;
using MyLanguage;
using HMI.HPResource;

namespace HMI.From.FormFileMenu
{
    /// <summary>
    /// 文件打开Demo窗口类
    /// </summary>
    public class FormFileMenu_Demo : Form
    {

        private ZenneTro.ATKDemoManage.DemoManage demoManage;
        private MainFrom main;
        private HMI.From.FormSub.Emulator.HardWareInfo hardWareInfo;
        /// <summary>
        /// Rebuilt on each call of the matching GetDemoShowControl method; holds the entries placed
        /// in panel_factory and panel_control.
        /// </summary>
        private List<DemoShowControl> control_factory;
        private List<DemoShowControl> control_control;

        private IContainer components;
        private Label label3;
        private Label label4;
        private FlowLayoutPanel panel_control;
        private Label label1;
        private Label label2;
        private Label label5;
        private ComboBox cmb_DevSerial;
        private ComboBox cmb_DevModel;
        private Label label6;
        private Label label7;
        private FlowLayoutPanel panel_factory;
        private BackgroundWorker bgwork_Init;
        private BackgroundWorker bgwork_download;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="main"></param>
        public FormFileMenu_Demo(MainFrom main)
        {
            // Must run first, because the language call below is given the bgwork_download that
            // this creates.
            InitializeComponent();
            this.main = main;

            //初始化下载窗口
            this.demoManage = WindsorBase.Instance.Resolve<DemoManage>();
            MyLanguageChange.GetLanguageTitleName(this.bgwork_download, this.GetType());

            hardWareInfo = WindsorBase.Instance.Resolve<HMI.From.FormSub.Emulator.HardWareInfo>();

            //关闭访问线程检测
            Control.CheckForIllegalCrossThreadCalls = false;
            MyLanguageChange.GetLanguageTitleName(this, this.GetType());

        }

        private void FormFileMenu_Demo_Load(object sender, EventArgs e)
        {
            ComboboxDictionaryInstance.BindCombobox(this.cmb_DevSerial, typeof(HPInfo.Serial));
            ComboboxDictionaryInstance.BindCombobox(this.cmb_DevModel, typeof(HPInfo.Model));
            // 初始化界面

            panel_factory.Controls.Clear();
            panel_control.Controls.Clear();
            // Each entry comes with OpenDemoEvent already subscribed, so both panels lead to
            // DemoControl_OpenDemoEvent.
            this.GetDemoShowControl_Factory().ForEach(o => panel_factory.Controls.Add(o));
            this.GetDemoShowControl_Control().ForEach(o => panel_control.Controls.Add(o));
            this.bgwork_Init.RunWorkerAsync();

            // 默认选择
            cmb_DevSerial.SelectedIndex = (int)HPInfo.Serial.HPDemoKit;
            cmb_DevModel.SelectedIndex = (int)HPInfo.Model.DEMOKIT;
            // Calling RunWorkerAsync again while this worker is still busy throws
            // InvalidOperationException.
            this.bgwork_download.RunWorkerAsync();
        }
        private void bgwork_Init_DoWork(object sender, DoWorkEventArgs e)
        {
            // Three 500 ms sleeps hold the worker thread for about 1.5 seconds; nothing is
            // computed or returned.
            for (int i = 0; i < 3; i++)
            {
                System.Threading.Thread.Sleep(500);
            }

        }

        private void bgwork_download_DoWork(object sender, DoWorkEventArgs e)
        {
            // The kit is started before its download; an exception from either ends the worker and
            // arrives as e.Error in the completed handler.
            demoManage.HPDemoKit.Start();
            demoManage.HPDemoKit.FpgaFware.DownLoadStart();
        }

        /// <summary>
        /// Says how the kit link and the firmware download ended.
        /// </summary>
        private void bgwork_download_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completed event is raised on the UI thread that started the worker in Load, so
            // label5 can be set directly.
            this.label5.Text = e.Error != null ? e.Error.Message : LanguageMgr.ConvertText("下载完成");
        }

        private List<DemoShowControl> GetDemoShowControl_Factory()
        {
            control_factory = new List<DemoShowControl>();

            DemoShowControl demoControl = new DemoShowControl("DemoKit", true);
            demoControl.OpenDemoEvent += DemoControl_OpenDemoEvent;

            control_factory.Add(demoControl);

            return control_factory;
        }

        private List<DemoShowControl> GetDemoShowControl_Control()
        {
            control_control = new List<DemoShowControl>();

            DemoShowControl demoControl = new DemoShowControl("Manual_Control", false);
            demoControl.OpenDemoEvent += DemoControl_OpenDemoEvent;

            control_control.Add(demoControl);

            return control_control;
        }

        private void DemoControl_OpenDemoEvent(object o, EventArgs e)
        {

            // The sender is not read, so either entry gives the same result; DemoMode is filled
            // before GlobleReflashEvent is raised, and the form closes last.
            DemoMode.Mode = DemoMode.HP_DEMOKIT;
            DemoMode.DemoModel = main.ControlDialogInit(cmb_DevSerial.Text, cmb_DevModel.Text);
            DemoMode.GlobleReflashEvent();
            // Close raises FormClosing, which disables the kit link.
            this.Close();
        }
        /// <summary>
        /// 关闭窗口,后续如果单独点击关闭按扭也是调用这个函数
        /// </summary>
        public void CloseSave()
        {
            // The spread is removed before closing; FormClosing then runs as for any other close.
            SpreadDevInstance.RemoveSpread();
            Close();
        }
        private void FormFileMenu_Demo_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.demoManage.HPDemoKit.LinkEnabel = false;
        }

        private void cmb_DevSerial_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb_DevModel_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb_DevSerial_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void SetControlID(int id, List<DemoShowControl> controls)
        {
            // Writes the same id into every control in the list; an empty list changes nothing.
            controls.ForEach(o => o.ID = id);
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
        /// Lays out the two drop-down-only combo boxes at top left, label5 at top right and the two
        /// panels stacked below, and wires the Load, FormClosing and worker events the rest of the
        /// class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cmb_DevSerial = new ComboBox();
            this.cmb_DevModel = new ComboBox();
            this.panel_factory = new FlowLayoutPanel();
            this.panel_control = new FlowLayoutPanel();
            this.bgwork_Init = new BackgroundWorker();
            this.bgwork_download = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 80);
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 230);
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(300, 15);
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(300, 45);
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(300, 80);
            this.label7.Name = "label7";
            // 
            // cmb_DevSerial
            // 
            this.cmb_DevSerial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_DevSerial.FlatStyle = FlatStyle.Flat;
            this.cmb_DevSerial.Location = new Point(100, 12);
            this.cmb_DevSerial.Name = "cmb_DevSerial";
            this.cmb_DevSerial.Size = new Size(180, 20);
            this.cmb_DevSerial.TabIndex = 0;
            this.cmb_DevSerial.SelectedIndexChanged += new EventHandler(this.cmb_DevSerial_SelectedIndexChanged);
            this.cmb_DevSerial.KeyDown += new KeyEventHandler(this.cmb_DevSerial_KeyDown);
            // 
            // cmb_DevModel
            // 
            this.cmb_DevModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_DevModel.FlatStyle = FlatStyle.Flat;
            this.cmb_DevModel.Location = new Point(100, 42);
            this.cmb_DevModel.Name = "cmb_DevModel";
            this.cmb_DevModel.Size = new Size(180, 20);
            this.cmb_DevModel.TabIndex = 1;
            this.cmb_DevModel.SelectedIndexChanged += new EventHandler(this.cmb_DevModel_SelectedIndexChanged);
            // 
            // panel_factory
            // 
            this.panel_factory.AutoScroll = true;
            this.panel_factory.Location = new Point(12, 100);
            this.panel_factory.Name = "panel_factory";
            this.panel_factory.Size = new Size(560, 120);
            this.panel_factory.TabIndex = 2;
            // 
            // panel_control
            // 
            this.panel_control.AutoScroll = true;
            this.panel_control.Location = new Point(12, 250);
            this.panel_control.Name = "panel_control";
            this.panel_control.Size = new Size(560, 120);
            this.panel_control.TabIndex = 3;
            // 
            // bgwork_Init
            // 
            this.bgwork_Init.DoWork += new DoWorkEventHandler(this.bgwork_Init_DoWork);
            // 
            // bgwork_download
            // 
            this.bgwork_download.DoWork += new DoWorkEventHandler(this.bgwork_download_DoWork);
            this.bgwork_download.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwork_download_RunWorkerCompleted);
            // 
            // FormFileMenu_Demo
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 382);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_DevSerial);
            this.Controls.Add(this.cmb_DevModel);
            this.Controls.Add(this.panel_factory);
            this.Controls.Add(this.panel_control);
            this.Name = "FormFileMenu_Demo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.FormFileMenu_Demo_FormClosing);
            this.Load += new EventHandler(this.FormFileMenu_Demo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
