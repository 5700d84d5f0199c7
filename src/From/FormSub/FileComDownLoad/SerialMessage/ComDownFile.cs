/*
 * Downloads a project image to an HMI device over a serial link and reports progress and outcome
 * through the log object. SendFileBuff connects with ConnDev(string, int), which builds the device
 * and protocol objects in InitHmiDev, links up and runs FileUpdateCheck. It then calls
 * DownLoadFile, which reads the image into buff, checks the device's mode and version, may switch
 * baud and hands off to SendFileHeader for the head frames, StartSendData, the block loop,
 * EndSendData and a final check. Every command goes through the byte-level SendCmdGetResult, which
 * leaves the device's reply in receFrame for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using AIO;
using ZenneTro;
using ZenneTro.ProjectInfo;
using HMI.Utils;
using HMI.From.FormSub.FileComDownLoad.SerialMessage;
using HMI;
using HMI.From.FormSub.Emulator.Communication;
using System.Runtime;
using HMI.DataStructure;
using Lang = HMI.OtherFunction.AppConfigInfo.Language;



namespace HMI.From.FormSub.FileComDownLoad.SerialMessage
{
    /// <summary>
    /// One instance carries one download session: the image, the current offset, the last reply and
    /// the sequence number live in fields that every step below reads and writes.
    /// </summary>
    class ComDownFile
    {

        //协议管理
        private IManageEmulator manageEmulator = null;
        /// <summary>
        /// Built in the constructor and used by every step: its ECommType selects the branch in
        /// FileUpdateCheck, SendFileHeader, DownLoadFile and GetTimeOut, and it supplies the device
        /// and protocol objects in InitHmiDev.
        /// </summary>
        private GetDataModel dataModel = null; //本地数据模型
        /// <summary>
        /// Null until InitHmiDev runs, from ConnDev(string, int) or SetPortName; Close and the
        /// link-up loops require it to be set.
        /// </summary>
        private IHmiDev hmiDev = null;
        /// <summary>
        /// Created by InitHmiDev around the current project; SendCmdGetResult sends every frame
        /// through its SendFrmGetRes.
        /// </summary>
        private IManageProtocol manageProtocal = null;

        private Queue<FrameEntity> frameCache = null;                    //单帧缓存
        /// <summary>
        /// The whole image read in DownLoadFile. Its length sets the size announced in
        /// StartSendData, drives the block loop and feeds GetTimeOut for every command, and
        /// FileUpdateCheck appends all of it to its info requests; before the first DownLoadFile it
        /// is null and those requests carry only their command bytes.
        /// </summary>
        private byte[] buff = null;      //数据
        /// <summary>
        /// Byte position of the block being sent, written big-endian into each block frame.
        /// </summary>
        private int fileOffset;                 //地址偏移
        /// <summary>
        /// Set to buff.Length by StartSendData and used by the progress reports in the block loop.
        /// </summary>
        private int fileSize;                   //文件大小
        private int finishSendData = 0;

        /// <summary>
        /// The last reply frame. SendCmdGetResult overwrites it with each reply, and several steps
        /// read its Data[3] right after a call. The receive callback stores a frame here only while
        /// it is null, which lasts only from ConnDev(string, int) clearing it until InitHmiDev puts
        /// an empty frame in.
        /// </summary>
        private FrameEntity receFrame;

        public byte[] Buff
        {
            get
            {
                return buff;
            }

            set
            {
                buff = value;
            }
        }
        //波特率
        private int baudRate;
        /// <summary>
        /// Set from the UartBaud passed to DownLoadFile. Zero there takes the check-only path, a
        /// value above 38400 makes SendFileHeader send the head frames first, and for MSV2
        /// GetTimeOut divides by it.
        /// </summary>
        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }
        /// <summary>
        /// Set when the user declines a version dialog or through SetExitFlag. The block loop
        /// checks it before each block and then returns false, and DownLoadFile's check-only path
        /// reports FORCE_EXIT when it is set.
        /// </summary>
        public bool ExitFlag = false;//数据以下载完成

        /// <summary>
        /// Must be assigned before a download: the connect, download and block steps call it
        /// directly.
        /// </summary>
        private UpdateLogInfo logInfo = null;   //log記錄器

        public UpdateLogInfo LogInfo
        {
            get { return logInfo; }
            set { logInfo = value; }
        }

        /// <summary>
        /// Must be assigned before ConnDev, since InitHmiDev hands it to the protocol and
        /// DownLoadFile takes the image paths, head fields, version and baud from it.
        /// </summary>
        public ProjectManage project;
        private bool UpdateFwApp = false;

        private int projectBaud = 0;    //工程匹配波特率

        #region
        //Mcgs三合一平台波特率
        private float downspeed_921600 = 211f;


        private float downspeed_460800 = 28.3956423009733f;
        private float downspeed_230400 = 14.235f;
        private float downspeed_115200 = 6.765f;


        #endregion

        /// <summary>
        /// Chooses one of three fixed figures by the current COM device type, and 14 for any other
        /// type.
        /// </summary>
        private float downspeed
        {
            get
            {
                return HMI.Conn.Identity.CurrentCOMDevice == HMI.DataStructure.COMDevice.SoltaraThree ? 211f :
                       HMI.Conn.Identity.CurrentCOMDevice == HMI.DataStructure.COMDevice.ETP ? 209f :
                       HMI.Conn.Identity.CurrentCOMDevice == HMI.DataStructure.COMDevice.Soltara ? 28.3956423009733f : 14f;
            }
        }

        private object tptype;


        /// <summary>
        /// Sequence number written into each frame. A call to the byte-level SendCmdGetResult with
        /// rep false resets it to 0, the link-up loops reset it before each try, and it only rises
        /// between the parts of a split long command.
        /// </summary>
        private byte seq = 0;


        /// <summary>
        /// Only creates the emulator manager and data model; no port is opened and no device object
        /// exists until ConnDev or SetPortName.
        /// </summary>
        public ComDownFile()
        {
            this.manageEmulator = new ManageEmulatorNetInternalMeans();
            this.dataModel = new GetDataModel();
        }

        // The download window's way in: the port and baud it was given, and the project once it is on
        // the device.
        private readonly string portName;
        private readonly UartBaud uartBaud;

        /// <summary>
        /// Keeps the port and baud for SendFileBuff; project and LogInfo still have to be assigned
        /// before that call.
        /// </summary>
        public ComDownFile(string portName, UartBaud baud) : this()
        {
            this.portName = portName;
            this.uartBaud = baud;
        }

        /// <summary>
        /// Set only when SendFileBuff ends with DOWN_OK, which includes the case where the user
        /// skips an unchanged image in DownLoadFile.
        /// </summary>
        public ProjectManage ApplicationProject { get; private set; }

        /// <summary>
        /// Connects to the device on the port, sends the project's image and closes the port.
        /// </summary>
        public FileDownState SendFileBuff()
        {
            // The baud from the constructor opens the port and is then passed to DownLoadFile,
            // where it also picks the download path.
            try
            {
                if (!ConnDev(this.portName, (int)this.uartBaud))
                {
                    return FileDownState.Err_ConnDev;
                }
                FileDownState state = DownLoadFile(this.uartBaud);
                if (state == FileDownState.DOWN_OK)
                {
                    this.ApplicationProject = this.project;
                }
                return state;
            }
            finally
            {
                // Runs after success, failure or an exception from any step, closing the port
                // whenever InitHmiDev got far enough to create the device.
                if (this.hmiDev != null)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Each call builds a fresh device and protocol pair, replacing any earlier ones, and
        /// resets receFrame to an empty frame. DataRece_Dev is bound as the receive callback.
        /// </summary>
        private void InitHmiDev()
        {
            HmiDev_Rece_Info hmiDev_Rece_Info = new HmiDev_Rece_Info(DataRece_Dev);
            hmiDev = manageEmulator.GetHmiDev();
            manageProtocal = manageEmulator.CreateHmiProtocol(project, hmiDev_Rece_Info, null);
            receFrame = new FrameEntity();
            return;
        }

        /// <summary>
        /// Raw-bytes receive callback. Each buffer is parsed into a new frame; a buffer shorter
        /// than header plus CRC, or than its own declared data length, throws ArgumentException
        /// inside the parse and is dropped.
        /// </summary>
        private void DataRece_Dev(byte[] buff)
        {
            if (buff == null)
                return;
            {
                FrameEntity frame = new FrameEntity();
                try
                {
                    frame.ConvertByteToFrameEntity(buff);
                }
                catch (ArgumentException)
                {
                    return;
                }
                ReceFrame(frame);
            }
        }

        private void ReceFrame(FrameEntity frameEntity)
        {
            System.Console.WriteLine("current 接收返回帧  {0}", frameEntity.Seq);
            // Only the first frame to arrive while receFrame is null is kept; later ones are
            // printed and ignored.
            if (receFrame != null) return;
            if (frameEntity != null)
            {
                receFrame = frameEntity;
            }
        }

        #region ...设备通讯..

        //设备连接,没有匹配的波特率
        private bool ConnDev()
        {
            // Closes the port if it is open and then retries AutoEstablish, resetting seq before
            // each try. The loop breaks only after a failed try whose index passes
            // DEV_LINK_NUMBER, so there are DEV_LINK_NUMBER + 2 tries: with 3, tries 0 to 4 run
            // before it gives up.
            if (hmiDev.IsDevOpen())
                hmiDev.CloseDev();
            FrameEntity sendFrame = new FrameEntity();

            sendFrame.Addr = UartCommTypeDef.UART_PROTOCAL_ADDR_BROAD;
            sendFrame.Func = UartCommTypeDef.EM_UART_FUNC_CMD;

            sendFrame.Data_len = 0x00;
            sendFrame.Data = null;
            for (int i = 0; ; i++)
            {
                this.seq = 0;
                if (hmiDev.AutoEstablish()) return true;
                if (i > UartCommTypeDef.DEV_LINK_NUMBER)
                {
                    break;
                }
            }
            return false;
        }

        //設備連接,匹配鮑特率
        private bool ConnDev(int baudrate)
        {
            // Same retry count as ConnDev(), but each try passes the broadcast command frame with
            // no data to AutoEstablish.
            if (hmiDev.IsDevOpen())
                hmiDev.CloseDev();
            FrameEntity sendFrame = new FrameEntity();

            sendFrame.Addr = UartCommTypeDef.UART_PROTOCAL_ADDR_BROAD;
            sendFrame.Func = UartCommTypeDef.EM_UART_FUNC_CMD;

            sendFrame.Data_len = 0x00;
            sendFrame.Data = null;

            for (int i = 0; ; i++)
            {
                this.seq = 0;
                if (hmiDev.AutoEstablish(sendFrame))
                    return true;
                if (i > UartCommTypeDef.DEV_LINK_NUMBER)
                {
                    break;
                }
            }
            return false;
        }

        //更新波特率(仅更新到串口)
        private bool UpdateBaudRate()
        {
            // Maps the project's baud to the bus baud sent to the device: 460800 maps across, and
            // 115200 or any other value becomes 115200. Only the low byte of the enum value is
            // sent.
            FrameEntity frame = null;
            AIO.EmControlDataDef.EM_BUS_BAUD_BRAUD_ENM busBaud = AIO.EmControlDataDef.EM_BUS_BAUD_BRAUD_ENM.EM_BUS_BAUD_115200;

            if (this.project.MiscParams.Baud == UartBaud.BAUD_115200)
                busBaud = AIO.EmControlDataDef.EM_BUS_BAUD_BRAUD_ENM.EM_BUS_BAUD_115200;
            else if (this.project.MiscParams.Baud == UartBaud.BAUD_460800)
                busBaud = AIO.EmControlDataDef.EM_BUS_BAUD_BRAUD_ENM.EM_BUS_BAUD_460800;

            frame = new FrameEntity();
            if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_SET_BUS_BAUD, (byte)((int)busBaud & 0xff), null, null, false, ref frame))
                return false;
            // frame now holds the reply, since SendCmdGetResult replaces it; success needs its
            // first data byte to be EM_TRUE.
            if (frame.Data[0] != AIO.EmControlDataDef.EM_TRUE)
                return false;

            return true;
        }

        private bool ChangeBaudrate()
        {
            // The host port is changed first and the device is told afterwards through
            // UpdateBaudRate; a false from either step fails the whole change.
            if (!hmiDev.ChangeBaudrate(AIO.UartCommTypeDef.HMI_BAUD_115200, 921600))
            {
                return false;
            }

            return UpdateBaudRate();
        }

        //這一步驟 用于握手
        private bool HandShake()
        {
            // Sends the app-update command with the host firmware id and three zero bytes; any
            // reply counts as success.
            FrameEntity frame = new FrameEntity();
            byte[] cmdData = { AIO.EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST, 0x0, 0x0, 0x0 };
            if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_APP_UPDATE, null, cmdData, false, ref frame))
                return false;
            return true;
        }

        //這一步驟就是發送命令 数据发送开始
        private bool StartSendData()
        {
            // Resets the offset, then announces the image size as four big-endian bytes: a
            // 300000-byte image (0x000493E0) goes out as 00 04 93 E0. buff must already be set.
            System.Console.WriteLine("开始发送数据事件 SendData StartSendData ");
            FrameEntity frame = new FrameEntity();
            finishSendData = 0;
            this.fileOffset = 0;
            this.fileSize = 0;
            this.fileSize = buff.Length;
            byte[] cmdData = new byte[]{	(byte)(this.fileSize >> 24),
                                            (byte)(this.fileSize >> 16),
                                            (byte)(this.fileSize >> 8),
                                            (byte)this.fileSize};
            if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_APP_UPDATE_START, null, cmdData, false, ref frame))
                return false;
            return true;
        }

        //这一步骤是数据发送结束
        private bool EndSendData()
        {
            FrameEntity frame = new FrameEntity();
            // Each flag byte is 1 when that image type equals EM_HMI_FIRMWARE_ID_HOST and 0
            // otherwise; both sides are constants, so the payload is the same on every call.
            byte[] cmdData = new byte[]{(byte)((EmAppIMAGETYPE.EM_APP_IMAGE_APP==AIO.EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST)?1:0),
											(byte)((EmAppIMAGETYPE.EM_APP_IMAGE_APP2 == AIO.EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST) ? 1 : 0)
										};
            if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_APP_UPDATE_END, null, cmdData, false, ref frame))
                return false;

            System.Console.WriteLine("发送数据结束事件 SendData EndSendData ");


            return true;
        }

        //这一步骤是发送数据 这种方式 仅仅支持 CKI 通讯协议
        private bool SendFileData(byte[] buff)
        {
            FrameEntity receiveFrame_ = new FrameEntity();
            List<Byte> sendBuff = new List<byte>();
            // Block payload is a subcommand byte, a four-byte big-endian offset, then the raw
            // block. SendFileData() sets fileOffset to the block's place in the image.
            sendBuff.Add(AIO.EmControlDataDef.EM_COM_CHILE_CMD_UPDATE);
            // Offset 0x00012000 goes out as 00 01 20 00 after the subcommand byte.
            sendBuff.Add((byte)(this.fileOffset >> 24));
            sendBuff.Add((byte)(this.fileOffset >> 16));
            sendBuff.Add((byte)(this.fileOffset >> 8));
            sendBuff.Add((byte)(this.fileOffset));
            sendBuff.AddRange(buff);

            // Success only means a reply arrived; its contents are not read here.
            if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_APP_UPDATE, null, sendBuff.ToArray(), false, ref receiveFrame_))
                return false;
            return true;
        }


        //更新检查
        private bool FileUpdateCheck()
        {
            // Asks the device for the version of its current image and compares it with the
            // project's Edge.Version. It returns true on a match, when the project has no Info or
            // Edge, after a mismatch on MSV2 or MSV3, after the user accepts the dialog on
            // LowVersion or remote simulation, and for any other comm type. A failed request or
            // unexpected reply returns false, and a declined dialog also sets ExitFlag.
            FrameEntity receiveFrame_ = new FrameEntity();
            byte[] soltaraImageAppVer = null;
            double imageVersion = 0;
            List<byte> cmdData = new List<byte>() { AIO.EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST };
            if (this.manageEmulator.ECommType != EmulatorModelType.REMOTE_SIMULATION)
            {
                // Apart from remote simulation the app type id is set first; a send failure here
                // does not stop the check, but a reply whose first data byte is not EM_TRUE does.
                if (this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_APP_TYPE_ID, null, cmdData.ToArray(), false, ref receiveFrame_))
                    if (receiveFrame_.Data[0] != AIO.EmControlDataDef.EM_TRUE)
                        return false;
            }

            switch (this.manageEmulator.ECommType)
            {
                case EmulatorModelType.LowVersion:
                    // Request data is the host-to-device command byte followed by 7, the app-info
                    // subcommand and the whole image. The waitCmds array makes SendCmdGetResult
                    // fail unless the reply data starts with 00, 7 and that subcommand.
                    cmdData = new List<Byte>() { 7, AIO.EmControlDataDef.EM_COM_HOST_SET_MC_APP_INFO };
                    if (this.buff != null)
                        cmdData.AddRange(this.buff);
                    if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, new byte[] { 0x00, 0x7, AIO.EmControlDataDef.EM_COM_HOST_SET_MC_APP_INFO }, cmdData.ToArray(), false, ref this.receFrame))
                        return false;
                    else
                    {
                        // Data[3] must be the device's app-info answer. The version text starts at
                        // data index 5 and runs to the end: with Data_len 12, seven bytes are
                        // copied from indexes 5 to 11.
                        if (receFrame.Data[3] != AIO.EmControlDataDef.EM_COM_DATA_MC_TO_HOST_APP_INFO)
                            return false;
                        soltaraImageAppVer = new byte[this.receFrame.Data_len - 5];
                        Array.Copy(this.receFrame.Data, 5, soltaraImageAppVer, 0, soltaraImageAppVer.Length);
                        // The text is turned into a number by MaskHexVersion and compared with the
                        // project version by exact equality.
                        imageVersion = System.Text.Encoding.Default.GetString(soltaraImageAppVer).MaskHexVersion();
                        if (this.project.Info == null
                            || this.project.Info.Edge == null
                            || this.project.Info.Edge.Version == imageVersion)
                            return true;
                        // On a mismatch the user decides; OK sends the init command, whose result
                        // is not checked, and counts as success.
                        DialogResult isDown = this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_DownloadModelNotChanged);
                        if (isDown == DialogResult.OK)
                        {
                            cmdData = new List<byte>() { 8, AIO.EmControlDataDef.EM_COM_HOST_INIT_MC };
                            if (this.buff != null)
                                cmdData.AddRange(this.buff);
                            this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, null, cmdData.ToArray(), false, ref this.receFrame);
                            return true;
                        }
                        else
                        {
                            this.ExitFlag = true;
                            return false;
                        }
                    }
                // MSV2 and MSV3 use the same request and parse, but a mismatch sends the init
                // command at once with no dialog.
                case EmulatorModelType.MSV2:
                case EmulatorModelType.MSV3:
                    cmdData = new List<Byte>() { 7, AIO.EmControlDataDef.EM_COM_HOST_SET_MC_APP_INFO };
                    if (this.buff != null)
                        cmdData.AddRange(this.buff);
                    if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, new byte[] { 0x00, 0x7, AIO.EmControlDataDef.EM_COM_HOST_SET_MC_APP_INFO }, cmdData.ToArray(), false, ref this.receFrame))
                        return false;
                    else
                    {
                        if (receFrame.Data[3] != AIO.EmControlDataDef.EM_COM_DATA_MC_TO_HOST_APP_INFO)
                            return false;
                        soltaraImageAppVer = new byte[this.receFrame.Data_len - 5];
                        Array.Copy(this.receFrame.Data, 5, soltaraImageAppVer, 0, soltaraImageAppVer.Length);
                        imageVersion = System.Text.Encoding.Default.GetString(soltaraImageAppVer).MaskHexVersion();
                        if (this.project.Info == null
                            || this.project.Info.Edge == null
                            || this.project.Info.Edge.Version == imageVersion)
                            return true;
                        else
                        {
                            cmdData = new List<byte>() { 8, AIO.EmControlDataDef.EM_COM_HOST_INIT_MC };
                            if (this.buff != null)
                                cmdData.AddRange(this.buff);
                            this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, null, cmdData.ToArray(), false, ref this.receFrame);
                        }
                        return true;
                    }

                // Remote simulation passes no waitCmds, so only Data[3] of the reply is checked
                // before the version is read.
                case EmulatorModelType.REMOTE_SIMULATION:
                    cmdData = new List<Byte>() { 7, AIO.EmControlDataDef.EM_COM_HOST_SET_MC_APP_INFO };
                    if (this.buff != null)
                        cmdData.AddRange(this.buff);

                    if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, null, cmdData.ToArray(), false, ref this.receFrame))
                        return false;
                    else
                    {
                        if (receFrame.Data[3] != AIO.EmControlDataDef.EM_COM_DATA_MC_TO_HOST_APP_INFO)
                            return false;
                        soltaraImageAppVer = new byte[this.receFrame.Data_len - 5];
                        Array.Copy(this.receFrame.Data, 5, soltaraImageAppVer, 0, soltaraImageAppVer.Length);
                        imageVersion = System.Text.Encoding.Default.GetString(soltaraImageAppVer).MaskHexVersion();
                        if (this.project.Info == null
                            || this.project.Info.Edge == null
                            || this.project.Info.Edge.Version == imageVersion)
                            return true;
                        DialogResult dRes = this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_DownloadModelNotChanged);
                        if (dRes == DialogResult.OK)
                        {
                            cmdData = new List<byte>() { 8, AIO.EmControlDataDef.EM_COM_HOST_INIT_MC };
                            if (this.buff != null)
                                cmdData.AddRange(this.buff);
                            this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, null, cmdData.ToArray(), false, ref this.receFrame);
                            return true;
                        }
                        else
                        {
                            this.ExitFlag = true;
                            return false;
                        }
                    }
                default:
                    break;
            }

            // Comm types without a branch return true after the type-id step.
            return true;
        }

        //数据发送
        private FileDownState SendFileHeader()
        {
            #region...发送握手命令....
            // The head frames are sent only when BaudRate is above 38400; otherwise the method
            // goes straight to the data transfer at the bottom. The returned state names the stage
            // that failed, and only a full run ends in DOWN_OK.
            if (this.BaudRate > 38400)
            {
                //数据源
                EM_COM_CHILD_UPDATE_HEAD_PARAM_PARSER source = AIO.EmUpdateParamPaser.GetMcInitInfo(ref this.project.MiscParams.DLHead.AppFW);
                //数据包
                DL_UpdateFwHeadInfo head = new DL_UpdateFwHeadInfo(source);
                //数据缓冲
                byte[] buff = AIO.IBytesConverter.SerializeObject(head.Head);
                // The serialized head's first byte is left out and the remaining bytes form the
                // payload; the project head below is trimmed the same way.
                byte[] bufftemp = new byte[buff.Length - 1];

                Array.Copy(buff, 1, bufftemp, 0, bufftemp.Length);

                FrameEntity receiveFrame_ = new FrameEntity();
                // Only the first four characters of a project version fit into cmdTemp; the rest
                // is not sent.
                Byte[] cmdTemp = new Byte[] { AIO.EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST, 0xff, 0xff, 0x56, 0x30, 0x2E, 0x31 };
                // A version of "1.2" overwrites bytes 3 to 5 and leaves byte 6 as it was; an empty
                // or whitespace version leaves all four.
                if (null != this.project.Version && !string.IsNullOrWhiteSpace(this.project.Version))
                {
                    byte[] verBuff = System.Text.ASCIIEncoding.ASCII.GetBytes(this.project.Version);
                    Array.Copy(verBuff, 0, cmdTemp, 3, Math.Min(verBuff.Length, 4));
                }
                // Remote simulation skips the type-id frame; the other types must get EM_TRUE
                // back.
                if (this.manageEmulator.ECommType != EmulatorModelType.REMOTE_SIMULATION)
                {
                    if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_APP_TYPE_ID, null, cmdTemp, false, ref receiveFrame_))
                        return FileDownState.RECEIVE_FW_HEAD_ERROR;
                    if (receiveFrame_.Data[0] != AIO.EmControlDataDef.EM_TRUE)
                        return FileDownState.RECEIVE_FW_HEAD_ERROR;
                }

                switch (this.manageEmulator.ECommType)
                {
                    case EmulatorModelType.LowVersion:
                        // The reply must start with 00, 0x0a and the head-request code, the first
                        // three bytes of waitCmds. A failed send asks the user: OK returns
                        // DOWN_RESTART, anything else shows the not-downloaded dialog and returns
                        // UDPATE_APP_AFTER_INIT. A reply without EM_HOST_APP_UPDATE_OK in Data[3]
                        // also returns DOWN_RESTART.
                        List<byte> cmdData = new List<Byte>() { 8, AIO.EmControlDataDef.EM_SYS_EVENT_FM_HEAD_INFO_REQ };
                        cmdData.AddRange(bufftemp);

                        //找不到閃動螢幕
                        if (
                            !this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM,
                            AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY,
                            new byte[] { 0x00, 0x0a, AIO.EmControlDataDef.EM_SYS_EVENT_FM_HEAD_INFO_REQ, 0x00, 0x07 },
                            cmdData.ToArray(), false,
                            ref this.receFrame)
                            )
                        {

                            if (
                                DialogResult.OK ==
                                this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_DownloadModelChanged)
                                )
                            {
                                return FileDownState.DOWN_RESTART;
                            }
                            else
                            {
                                this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_UnChanged_NotDown);
                                this.LogInfo.ForDownLoad(false, string.Format(new UpdateLogInfo.ShowLogForm().FormData, "Unchanged"));
                                return FileDownState.UDPATE_APP_AFTER_INIT;
                            }
                        }
                        else if (this.receFrame.Data[3] != AIO.EmControlDataDef.EM_HOST_APP_UPDATE_OK)
                        {
                            return FileDownState.DOWN_RESTART;
                        }
                        break;

                    default:
                        // Other comm types send the same head request twice outside remote
                        // simulation, and the first reply must carry EM_HOST_APP_UPDATE_OK; remote
                        // simulation sends it once. A non-OK last reply shows the dialog and
                        // returns UDPATE_APP_AFTER_INIT instead of an error state.
                        List<byte> headCmdData = new List<Byte>() { 8, AIO.EmControlDataDef.EM_SYS_EVENT_FM_HEAD_INFO_REQ };
                        headCmdData.AddRange(bufftemp);
                        if (this.manageEmulator.ECommType != EmulatorModelType.REMOTE_SIMULATION)
                        {
                            if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, null, headCmdData.ToArray(), false, ref this.receFrame))
                                return FileDownState.RECEIVE_FW_HEAD_ERROR;
                            if (this.receFrame.Data[3] != AIO.EmControlDataDef.EM_HOST_APP_UPDATE_OK)
                                return FileDownState.RECEIVE_FW_HEAD_ERROR;
                        }
                        if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, null, headCmdData.ToArray(), false, ref this.receFrame))
                            return FileDownState.RECEIVE_FW_HEAD_ERROR;
                        if (this.receFrame.Data[3] != AIO.EmControlDataDef.EM_HOST_APP_UPDATE_OK)
                        {
                            this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_UnChanged_NotDown);
                            this.LogInfo.ForDownLoad(false, string.Format(new UpdateLogInfo.ShowLogForm().FormData, "Unchanged"));
                            return FileDownState.UDPATE_APP_AFTER_INIT;
                        }
                        break;
                }
                #endregion
                #region...发送文件信息....


                // The project head goes out the same way, and the reply's Data[3] must be
                // EM_MC_APP_TO_HOST_HEAD_INFO.
                EM_COM_HEAD_PARAM_PARSER projectSource = AIO.EmUpdateParamPaser.GetMcHeadInfo(this.project.MiscParams.DLHead.Head);
                DL_InfoProjectHead projectHead = new DL_InfoProjectHead(projectSource);
                byte[] projectHeadBuff = AIO.IBytesConverter.SerializeObject(projectHead.Head);
                buff = new byte[projectHeadBuff.Length - 1];
                Array.Copy(projectHeadBuff, 1, buff, 0, buff.Length);
                List<byte> infoCmdData = new List<Byte>() { 8, AIO.EmControlDataDef.EM_SYS_EVENT_HEAD_INFO_REQ };
                infoCmdData.AddRange(buff);

                if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, null, infoCmdData.ToArray(), false, ref this.receFrame))
                    return FileDownState.RECEIVE_FW_HEAD_ERROR;
                if (this.receFrame.Data[3] != AIO.EmControlDataDef.EM_MC_APP_TO_HOST_HEAD_INFO)
                    return FileDownState.RECEIVE_FW_HEAD_ERROR;

                #endregion
            }
            #region...開始傳輸數據...
            // Start, blocks, end and the version check run in that order, each only after the one
            // before succeeds. A failed start gives DOWN_RESTART, failed blocks FW_DATA_ERROR, a
            // failed end FW_DATA_DOWN_ERROR and a failed check RECEIVE_FW_HEAD_ERROR.
            if (this.StartSendData())
            {
                if (this.SendFileData())
                {
                    if (this.EndSendData())
                    {
                        // Blocks the calling thread for ten seconds before the version check.
                        System.Threading.Thread.Sleep(10 * 1000);
                        if (this.FileUpdateCheck())
                        {
                            return FileDownState.DOWN_OK;
                        }
                        else
                            return FileDownState.RECEIVE_FW_HEAD_ERROR;
                    }
                    else
                        return FileDownState.FW_DATA_DOWN_ERROR;
                }
                else
                {
                    return FileDownState.FW_DATA_ERROR;
                }
            }
            #endregion
            return FileDownState.DOWN_RESTART;
        }

        private bool CheckFwInfo()
        {
            FrameEntity frame = new FrameEntity();
            byte[] sendBuff = new byte[]{ 0xff, 0xff, 0x56, 0x30, 0x2E, 0x31, 
											0x30, 0x30,						// HMI： 版本號
											0x30, 0x30,						// HMI： 编译时间
											0x30, 0x30,						// HMI： 工作时间
											0x30, 0x30 };					// HMI： CRC16

            // Sends a fixed info payload with the host firmware id as command byte; any reply
            // counts as success.
            if (!this.SendCmdGetResult(AIO.EmControlEventDef.EM_CONTROL_UART_COM, AIO.EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST, null, sendBuff, false, ref frame))
                return false;

            return true;
        }

        private bool SendFileData()
        {
            // Sends buff in blocks, moving on only after a block's send succeeds, and reports
            // progress through logInfo as bytes done out of fileSize. It relies on StartSendData
            // having set fileSize, and returns false once ExitFlag is set or retries run out.
            byte[] buffBlock = null;
            int currentOffset = 0;
            int retryCount = 0;
            this.logInfo.ForPlan(true, this.buff.Length);

            // If the image needs more than DEV_STREAM_COUNT_TOTAL blocks of
            // DEV_STREAM_BLOCK_SIZE_TOTAL bytes, that size is used; otherwise blocks are
            // DEV_STREAM_BLOCK_SIZE_PART bytes. With a block size of 1024 and a count limit of
            // 100, a 200000-byte image gives 200000 / 1024 + 1 = 196 > 100, so 1024-byte blocks.
            int blockSizeMax = ((this.buff.Length / UartCommTypeDef.DEV_STREAM_BLOCK_SIZE_TOTAL + 1)
                > UartCommTypeDef.DEV_STREAM_COUNT_TOTAL) ? UartCommTypeDef.DEV_STREAM_BLOCK_SIZE_TOTAL : UartCommTypeDef.DEV_STREAM_BLOCK_SIZE_PART;
            int total = this.buff.Length;

            #region
            try
            {
                while (total > 0 && !this.ExitFlag)
                {
                    // Set before each attempt, so a retried block goes out with the same offset.
                    this.fileOffset = currentOffset;
                    if (total >= blockSizeMax)
                    {
                        buffBlock = new byte[blockSizeMax];

                        try
                        {
                            Array.Copy(Buff, currentOffset, buffBlock, 0, blockSizeMax); //内存问题产生的叉子异常若try-catch是没有用的
                        }
                        catch (AccessViolationException e)
                        {
                            buffBlock = new byte[blockSizeMax];
                            Array.Copy(Buff, currentOffset, buffBlock, 0, blockSizeMax);
                        }

                        // A failed block is sent again, until the failures in all pass
                        // DEV_LINK_NUMBER.
                        if (!SendFileData(buffBlock))
                        {
                            System.Console.WriteLine("////Current_Send_Data_Block_Frame_Defeat Seq  {0}", this.seq);

                            // retryCount counts failures over the whole image and does not reset
                            // after a success. With the post-increment, failure number
                            // DEV_LINK_NUMBER + 2 ends the transfer: with 3, the fifth failed send
                            // returns false.
                            if ((retryCount++) > UartCommTypeDef.DEV_LINK_NUMBER)
                            {
                                this.logInfo.ForPlan(false, this.fileSize - total + 1);
                                return false;
                            }
                            continue;
                        }

                        System.Console.WriteLine("Current_Send_Data_Block_Frame     Seq {0}", this.seq);
                        currentOffset += (ushort)blockSizeMax;
                        // Progress is bytes done after this block out of fileSize: with 10000
                        // bytes and 1024-byte blocks, the first report is 1024 and total drops to
                        // 8976.
                        this.logInfo.ForPlan(this.fileSize - total + (ushort)blockSizeMax, this.fileSize);
                        total -= (ushort)blockSizeMax;

                    }
                    else if (total < blockSizeMax)
                    {
                        // The last, shorter block holds exactly the remaining bytes; only this
                        // branch waits DEV_CMD_DELAY_TIME before a retry.
                        buffBlock = new byte[total];
                        Array.Copy(Buff, currentOffset, buffBlock, 0, total);
                        if (!SendFileData(buffBlock))
                        {
                            System.Threading.Thread.Sleep(UartCommTypeDef.DEV_CMD_DELAY_TIME);
                            if ((retryCount++) > UartCommTypeDef.DEV_LINK_NUMBER)
                            {
                                this.logInfo.ForPlan(false, this.fileSize - total + 1);
                                return false;
                            }
                            continue;
                        }

                        // This report always equals fileSize, and total becomes 0, which ends the
                        // loop.
                        this.logInfo.ForPlan(this.fileSize - total + total, this.fileSize);
                        total -= total;
                    }
                }
            }
            catch (AccessViolationException e)
            {
                // Any exception in the loop is shown in a message box and the transfer counts as
                // failed.
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return false;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return false;
            }
            #endregion
            // An exit asked for during the blocks leaves the image unfinished.
            return !this.ExitFlag;
        }


        #endregion
        #region ...应答逻辑...
        /// <summary>
        /// Every command goes through here. The frame's data is the re byte followed by data, and
        /// Data_len counts both: re with four data bytes gives Data_len 5. rep false resets seq to
        /// 0, true keeps it. On success frame is the device's reply, which is also left in
        /// receFrame.
        /// </summary>
        private bool SendCmdGetResult(byte fun, byte re, byte[] waitCmds, byte[] data, bool rep, ref FrameEntity frame)
        {
            frame = new FrameEntity();
            byte[] frameData = new byte[2];
            if (!rep)
            {
                seq = 0;
            }
            frame.Addr = UartCommTypeDef.UART_PROTOCAL_ADDR_BROAD;
            frame.Func = fun;
            frame.Seq = seq;

            // The 16-bit data length holds at most 0xFFFF bytes: longer data goes on in further frames
            // of the same command, each with the next sequence number.
            if (data != null && data.Length >= 0xFFFF)
            {
                // Data of 70000 bytes goes out as 65534 bytes with the current seq, then seq rises
                // by one and the remaining 4466 follow with rep true so that seq is kept; a
                // remainder still too long splits again. Only the last part is checked against
                // waitCmds. Each part stays below 0xFFFF, so Data_len, one more than the part,
                // fits a ushort.
                if (!SendCmdGetResult(fun, re, null, data.Take(0xFFFE).ToArray(), rep, ref frame))
                    return false;
                seq++;
                return SendCmdGetResult(fun, re, waitCmds, data.Skip(0xFFFE).ToArray(), true, ref frame);
            }

            if (data != null)
            {
                frame.Data_len = (ushort)(data.Length + 1);
                Array.Resize(ref frameData, data.Length + 1);
                frameData[0] = re;
                Array.Copy(data, 0, frameData, 1, data.Length);
                frame.Data = frameData;
            }
            else
            {
                frame.Data_len = 0x1;
                frame.Data = new byte[] { re };
            }


            // The timeout is derived from the whole image length, not from this frame, and the
            // reply arrives through the out parameter straight into receFrame.
            if (!this.manageProtocal.SendFrmGetRes(frame, out receFrame, GetTimeOut(this.Buff == null ? 0 : this.Buff.Length)))
            {
                System.Console.WriteLine("Protocol Send Frame No Response / CRC check Fault.");
                return false;
            }

            if (waitCmds != null)
            {
                // waitCmds needs at least three bytes, and the reply's data must start with them.
                if (receFrame.Data[0] != waitCmds[0] || receFrame.Data[1] != waitCmds[1] || receFrame.Data[2] != waitCmds[2])
                {
                    System.Console.WriteLine("Receive & Send's Rule Not Equal!");
                    return false;
                }
            }
            frame = receFrame;
            return true;
        }


        private bool SendCmd(byte fun, byte re, byte[] waitCmds, byte[] data, ref FrameEntity frame, bool rep = false)
        {
            frame = new FrameEntity();
            int index = 0;
            if (data != null)
            {
                while (index < data.Length)
                {
                    frame.Addr = UartCommTypeDef.UART_PROTOCAL_ADDR_BROAD;
                    frame.Func = fun;
                    if (data.Length - index > 0x2F)
                    {
                        frame.Data_len = 0x30;
                        frame.Data = new byte[0x30];
                        Array.Copy(data, index, frame.Data, 0, 0x30 - 0x01);
                        index += 0x30 - 0x01;
                    }
                    else
                    {
                        frame.Data_len = (ushort)((data.Length - index) + 1);
                        frame.Data = new byte[(data.Length - index) + 1];
                        Array.Copy(data, index, frame.Data, 1, data.Length);
                        frame.Data[0] = re;//data
                        index += 0x09;
                    }
                }
            }
            else
            {
                frame.Data_len = 0;
                frame.Data = null;
            }
            if (waitCmds != null)
            {
                if (receFrame.Data[0] != waitCmds[0] || receFrame.Data[1] != waitCmds[1] || receFrame.Data[2] != waitCmds[2])
                {
                    System.Windows.Forms.MessageBox.Show("Receive & Send's Rule Not Equal!");
                    return false;
                }


            }
            return true;
        }

        //通过命令获取结果
        private bool SendCmdGetResult(byte[] cmd, byte[] waitCmd, byte seq, ref FrameEntity frame)
        {
            // Takes the function code from cmd[0], the re byte from cmd[1] and the rest as data.
            // rep is true when the given seq equals the current one; callers here pass this.seq,
            // so the sequence number is kept. Other comm types send nothing and return true with
            // an empty frame.
            switch (this.manageEmulator.ECommType)
            {
                case EmulatorModelType.LowVersion://七代屏
                case EmulatorModelType.REMOTE_SIMULATION:
                case EmulatorModelType.MSV2:  //MSV2数据格式   15 数据长度   111数据   15crc
                case EmulatorModelType.MSV3:  //三合一
                    return SendCmdGetResult(cmd[0], cmd[1], waitCmd, cmd.Skip(2).ToArray(), seq == this.seq, ref frame);
                default:
                    break;
            }
            frame = new FrameEntity();
            return true;
        }

        //超时 
        private bool SendCmdGetResult(byte[] cmd, byte[] waitCmd, int timeOut, byte seq, ref FrameEntity frame)
        {
            // Same split of cmd, but always with rep false, so seq restarts at 0. Comm types
            // outside the four listed send nothing and return true.
            switch (this.manageEmulator.ECommType)
            {
                case EmulatorModelType.LowVersion:
                case EmulatorModelType.MSV2:
                case EmulatorModelType.MSV3:
                case EmulatorModelType.REMOTE_SIMULATION:
                    return SendCmdGetResult(cmd[0], cmd[1], waitCmd, cmd.Skip(2).ToArray(), false, ref frame);
            }
            frame = new FrameEntity();
            return true;
        }
        //<summary>
        //读取超时时间
        //<param name="buffLength">一帧的大小</param>
        //<return>返回超时时间</return>
        private int GetTimeOut(int buffLength)
        {
            // For MSV2 with a positive baud the time grows with the image: each byte counts as ten
            // bits, seconds are scaled by 1000, and 9 is added. A 100000-byte image at 460800
            // gives 100000 * 10000 / 460800 = 2170, so 2179. LowVersion always gets 200,
            // everything else 9.
            int timeout = 9;
            switch (this.manageEmulator.ECommType)
            {
                case EmulatorModelType.MSV2:

                    if (this.BaudRate > 0)
                        timeout = (int)(buffLength * 10 * 1000L / this.BaudRate) + 9;

                    return timeout;

                case EmulatorModelType.LowVersion:
                    return 200;

                default:
                    return timeout;

            }

        }
        #endregion
        #region 外部接口
        //设备连接,可能存在匹配波特率,也可能不存在
        public bool ConnDev(string comName, int baudRate)
        {
            // Waits five seconds, builds fresh device and protocol objects, opens the port at the
            // given baud and links up, then waits ten more seconds and runs FileUpdateCheck, which
            // may show a dialog. On the first call buff is still null, so that check sends its
            // requests without image data. A failure after the port opens logs an invalid
            // connection and returns false.
            System.Console.WriteLine(@"下载文件连接-------------ConnDev");

            receFrame = null;
            System.Threading.Thread.Sleep(5 * 1000);
            this.InitHmiDev();
            if (!hmiDev.Open(comName, baudRate))
            {
                this.logInfo.ForDownLoad(false, "Download Cable Open Fault.");
                return false;
            }

            if (ConnDev())
            {
                System.Threading.Thread.Sleep(10 * 1000);
                if (this.FileUpdateCheck())
                {
                    return true;
                }
            }
            this.logInfo.ForPlan(false, 0);
            this.logInfo.ForDownLoad(false, "Download Cable Connect Invalid.");
            return false;
        }


        //串口设定
        public void SetPortName(string comName)
        {
            // Builds fresh device and protocol objects and opens the port at HMI_BAUD_115200 while
            // the device is locked.
            this.InitHmiDev();
            hmiDev.Lock();
            hmiDev.Open(comName, AIO.UartCommTypeDef.HMI_BAUD_115200);
            hmiDev.UnLock();
        }

        //指定波特率进行下载
        public FileDownState DownLoadFile(ZenneTro.ProjectInfo.UartBaud baudRate)
        {
            // Runs a whole download after ConnDev: reads the image for the comm type, may skip an
            // unchanged image, hands the project to the device, stops on a master or test firmware
            // mode, checks the running version, may raise the baud and then sends head and data
            // through SendFileHeader. A BaudRate of 0 stops after the version check and sends
            // nothing. Each exit logs its outcome.
            byte[] imageBuff = null;
            switch (this.manageEmulator.ECommType)
            {
                case EmulatorModelType.MSV2:
                case EmulatorModelType.MSV3:
                case EmulatorModelType.REMOTE_SIMULATION:
                    // File.ReadAllBytes throws for a missing path; when called from SendFileBuff,
                    // its finally still closes the port.
                    imageBuff = File.ReadAllBytes(project.MiscParams.DLHead.AppFW.DataForProduced); //获取工程下载数据
                    break;
                case EmulatorModelType.LowVersion:
                {
                    // LowVersion sends the loader file instead and checks first that it exists.
                    string loaderPath = this.project.MiscParams.DLHead.AppFW.LoaderForProduced;
                    if (!File.Exists(loaderPath))
                    {
                        this.logInfo.ForDownLoad(false, string.Format(this.logInfo.LogForm[Lang.English], "SOLTARA V6 Update Hmi Loader Lost!"));
                        MessageBox.Show("SOLTARA V6 Update Hmi Loader Lost!", "SOLTARA V6 Update Hmi Tool", MessageBoxButtons.OK);
                        return FileDownState.UP_FILE_ERROR;
                    }
                    imageBuff = File.ReadAllBytes(loaderPath); //获取工程下载数据
                }
                break;
                default:
                    this.logInfo.ForDownLoad(false, string.Format(this.logInfo.LogForm[Lang.English], "Sorry,this version is not supported!<HMI>"));
                    return FileDownState.UP_FILE_ERROR;
            }


            // The head's image size and section count are written into the project before the
            // empty check, so they change even when the download stops there.
            project.MiscParams.DLHead.Head.HMI_Image_Size = (uint)imageBuff.Length;
            project.MiscParams.DLHead.Head.HMI_Image_Section_Count = 1;
            if (imageBuff.Length <= 0)
            {
                this.logInfo.ForDownLoad(false, string.Format(this.logInfo.LogForm[Lang.English], "Project Image Download Data is Invalid!"));
                return FileDownState.UP_FILE_ERROR;
            }

            this.Buff = imageBuff;

            this.buff = Buff;
            // From here BaudRate follows the requested baud and decides the later branches.
            this.BaudRate = (int)baudRate;

            this.LogInfo.ForChange(null);

            #region ...两次相同 不需要更新...
            if (this.manageEmulator.ECommType != EmulatorModelType.REMOTE_SIMULATION)
            {
                switch (this.manageEmulator.ECommType)
                {
                    case EmulatorModelType.MSV2:
                    case EmulatorModelType.MSV3:
                        // For MSV2 and MSV3, unless GetIniConfigModel returns true, the image from
                        // byte 28 on is compared with a head request built from the project's
                        // head: command byte, head-request code, head minus its first byte. When
                        // the image starts with it the user is asked, and declining returns
                        // DOWN_OK without sending anything, which SendFileBuff treats as a
                        // finished download.
                        if (!IniFile.GetIniConfigModel())
                        {
                            byte[] imageData = new byte[buff.Length];
                            Array.Copy(this.buff, imageData, imageData.Length);
                            byte[] bufftemp = new byte[imageData.Length - 28];
                            Array.Copy(imageData, 28, bufftemp, 0, bufftemp.Length);
                            DL_InfoProjectHead projectHead = new DL_InfoProjectHead(project.MiscParams.DLHead.Head);
                            byte[] fileHeadBuff = AIO.IBytesConverter.SerializeObject(projectHead.Head);
                            if (fileHeadBuff == null) return FileDownState.UP_FILE_ERROR;
                            byte[] headBuff = new byte[fileHeadBuff.Length - 1];
                            Array.Copy(fileHeadBuff, 1, headBuff, 0, headBuff.Length);
                            byte[] cmdData = new byte[headBuff.Length + 2];
                            cmdData[0] = AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY;
                            cmdData[1] = AIO.EmControlDataDef.EM_SYS_EVENT_FM_HEAD_INFO_REQ;
                            Array.Copy(headBuff, 0, cmdData, 2, headBuff.Length);
                            if (Related_files.StartsWithHeadCmd(bufftemp, cmdData))
                            {

                                logInfo.ForDownLoad(false, logInfo.IsNeedDown);
                                if
                                (
                                    this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_UnChanged_NeedDown)
                                 != DialogResult.OK
                                )
                                {
                                    this.LogInfo.ForDownLoad(false, logInfo.UnChanged, "");
                                    return FileDownState.DOWN_OK;
                                }
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            #endregion

            //主窗口点击下载按钮,下载按钮只能点击一次.
            System.Console.WriteLine(@"ggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggggg");
            #region...CheckHMI..进入编辑模式

            // Hands the project and image to the emulator manager; false ends the download with
            // RECEIVE_FW_HEAD_ERROR.
            if (!manageEmulator.ConstomProjecttoHmi(project, imageBuff))
            {
                this.logInfo.ForPlan(false, this.Buff.Length);
                return FileDownState.RECEIVE_FW_HEAD_ERROR;
            }

            // Asks for the firmware type. A failed request lets the download go on; only a reply
            // whose Data[0] is the master or test compiled-time mode stops it with EMODE_ERROR.
            if (this.SendCmdGetResult(new byte[] { 0x22, 0x59, AIO.EmControlLEVELCommonValueDef.EM_SYS_EVENT_FIRMWARE_TYPE_REQ, 0x0 }
                                             , new byte[] { 0x22, 0x59, AIO.EmControlLEVELCommonValueDef.EM_SYS_EVENT_FIRMWARE_TYPE_ACK }
                                             , GetTimeOut(this.Buff.Length)
                                             , this.seq
                                             , ref this.receFrame
                                            )
              )
            {
                if (this.receFrame.Data[0] == EmFwCOMPILETimeDef.EM_FW_COMPILED_TIME_MODE_MASTER
                        || this.receFrame.Data[0] == EmFwCOMPILETimeDef.EM_FW_COMPILED_TIME_MODE_TEST
                    )
                {
                    this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_DevicePattern_IsInvalid);
                    this.logInfo.ForDownLoad(true, string.Format(this.logInfo.LogForm[Lang.English], "Device Pattern is Invalid."));
                    return FileDownState.EMODE_ERROR;
                }
            }

            #endregion


            if (this.BaudRate != 0)
            {
                double imageVersion = 0;
                byte[] soltaraImageAppVer = null;
                // Sends the update-init command without checking the result, then asks for the app
                // info; only that request must succeed. project.Info.Edge is read below, so it has
                // to be set whenever BaudRate is nonzero.
                this.SendCmdGetResult(new byte[] { AIO.EmControlDataDef.EM_COM_DATA_APP_UPDATE, AIO.EmControlDataDef.EM_COM_CHILE_CMD_UPDATE_INIT, 0x0 }
                                        , null, this.seq, ref this.receFrame);
                if (!SendCmdGetResult(new byte[] { AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, 7, AIO.EmControlDataDef.EM_COM_HOST_SET_MC_APP_INFO }
                                        , null, this.seq, ref this.receFrame))
                {
                    this.logInfo.ForDownLoad(false, logInfo.ERR);
                    return FileDownState.CHECK_BASIC_FAULT;
                }
                // Reads the reply to the app info request: without one the version cannot be checked.
                soltaraImageAppVer = new byte[this.receFrame.Data_len - 5];
                Array.Copy(this.receFrame.Data, 5, soltaraImageAppVer, 0, soltaraImageAppVer.Length);
                imageVersion = System.Text.Encoding.Default.GetString(soltaraImageAppVer).MaskHexVersion();
                // A matching version lets the user choose: OK re-initialises and goes on,
                // declining sets ExitFlag and returns FORCE_EXIT. A different version goes on
                // without asking.
                if (this.project.Info.Edge.Version == imageVersion)
                {
                    if (this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_DownloadModelNotChanged) == DialogResult.OK)
                    {
                        this.SendCmdGetResult(new byte[] { AIO.EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, 8, AIO.EmControlDataDef.EM_COM_HOST_INIT_MC_CHILD, 4, AIO.EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST }
                                                , null, this.seq, ref this.receFrame);
                    }
                    else
                    {
                        this.ExitFlag = true;
                        this.logInfo.ForDownLoad(false, logInfo.ForceExit);
                        return FileDownState.FORCE_EXIT;
                    }
                }

            }

            System.Console.WriteLine(@"-----------------------------sss--------------------ddd");
            // Only comm types other than remote simulation and LowVersion switch baud, and a
            // failure shows a dialog and returns DOWN_RESTART.
            if ((this.BaudRate != 0)
                && !this.manageEmulator.ECommType.Equals(EmulatorModelType.REMOTE_SIMULATION)
                && !this.manageEmulator.ECommType.Equals(EmulatorModelType.LowVersion))//降低下載速度
            {
                if (!ChangeBaudrate())
                {
                    this.LogInfo.LogForm.FormShowLog(new UpdateLogInfo.ShowLogForm().ShowForm_HmiChangeBaudFail);
                    this.logInfo.ForPlan(false, 0);
                    this.logInfo.ForDownLoad(true, string.Format(this.LogInfo.LogForm[Lang.English], "Hmi Unable to Change the Baud Rate"));
                    return FileDownState.DOWN_RESTART;
                }
            }
            // With BaudRate 0 only FileUpdateCheck runs and nothing is downloaded; ERR is logged
            // either way, and the result is DOWN_RESTART when the check passes, FORCE_EXIT when
            // the user declined, and CHECK_BASIC_FAULT otherwise.
            if (this.BaudRate == 0)	//自动连接这步 cki 
            {
                FileDownState res = FileDownState.DOWN_RESTART;
                if (!this.FileUpdateCheck())
                {
                    if (this.ExitFlag)
                        res = FileDownState.FORCE_EXIT;
                    else
                        res = FileDownState.CHECK_BASIC_FAULT;
                }
                this.logInfo.ForDownLoad(false, logInfo.ERR);
                return res;
            }

            // Every state from SendFileHeader other than DOWN_OK, including DOWN_RESTART and
            // UDPATE_APP_AFTER_INIT, is reported as RECEIVE_FW_HEAD_ERROR.
            if (!this.SendFileHeader().Equals(FileDownState.DOWN_OK))
            {
                this.logInfo.ForDownLoad(false, logInfo.ERR);
                return FileDownState.RECEIVE_FW_HEAD_ERROR;
            }

            this.logInfo.ForDownLoad(true, this.logInfo.drok);
            return FileDownState.DOWN_OK;
        }

        //关闭当前串口
        public void Close()
        {
            // hmiDev must exist, so InitHmiDev has to have run.
            this.hmiDev.Close();
        }
        //从更新过程返回退出的标志
        public void SetExitFlag(bool b)
        {
            // The block loop reads this before each block, so setting it stops the transfer at the
            // next block boundary.
            this.ExitFlag = b;
        }

        //等待设备数据稳定
        public void WaitDev(int time = 8)
        {
            // Blocks for time seconds, reporting the seconds left each second: the default 8
            // reports 8 down to 1.
            for (int i = time; i > 0; i--)
            {
                this.LogInfo.ForDown(i);
                System.Threading.Thread.Sleep(1000);
            }
        }
        #endregion
    }
}
