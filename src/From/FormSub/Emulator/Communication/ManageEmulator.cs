/*
 * Manages emulator communication: Init creates a device endpoint and a debugger endpoint and
 * routes the bytes each one receives into ManageProtocol, which parses them into EmulatorFrame
 * objects and hands them back through ReceFrame and ReceFrame2. Init passes the model reference
 * held at that moment to the protocol and debugger objects, so Model should be assigned before
 * Init. Every command goes through SendCMDGetResult, which sets isCacheFrame so that device frames
 * arriving during a send are queued instead of raised. Frames left unanswered are handled by
 * ProtocolHandle and parked in frameCache2, and WriteAllCMD moves them back to frameCache. The
 * class also renders a page to a bitmap held in MataFile.
 */
using ZenneTro;
using ZenneTro.Communication;
using FabulaTech.VSPC;
using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using ZenneTro.ZenneTroPage;
using ProjectInfo = ZenneTro.ProjectInfo;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// 仿真通讯管理
    /// </summary>
    class ManageEmulator
    {
        #region object
        //通讯对象
        public ICommunication emulator_dev;
        public ICommunication emulator_debug;
        //数据模型
        private EmulatorDataModel model;


        /// <summary>
        /// 监听设备串口事件
        /// </summary>
        public event Action<EmulatorFrame> ReceDevFrame;
        /// <summary>
        /// 监听显示串口事件
        /// </summary>
        public event Action<EmulatorFrame> ReceDevFrame2;

        /// <summary>
        /// 虚拟串口组件
        /// </summary>
        public FTVSPCControl FTVSPCControl { get; set; }

        /// <summary>
        /// Created in Init; the methods that use it assume Init has run.
        /// </summary>
        private ManageProtocol manageProtocel;

        /// <summary>
        /// frameCache holds device frames that arrive while a command is in flight; frameCache2
        /// holds frames already passed to ProtocolHandle after a command got no reply.
        /// </summary>
        private Queue<EmulatorFrame> frameCache = new Queue<EmulatorFrame>();
        private Queue<EmulatorFrame> frameCache2 = new Queue<EmulatorFrame>();
        private bool isCacheFrame;

        /// <summary>
        /// Checked by WriteAllCMD after each line, so it can stop a running batch; WriteAllCMD does
        /// not clear it.
        /// </summary>
        public bool ExitFlag = false;
        /// <summary>
        /// 编码格式
        /// </summary>
        public ProjectInfo.EncodeType encodeType = ProjectInfo.EncodeType.UTF8;

        /// <summary>
        /// A fixed frame that ReBoot sends as it is, with no CRC or frame tail added.
        /// </summary>
        private byte[] cmd_reboot = new byte[] { 0x9b, 0x00, 0x08, 0x00, 0x01, 0x15, 0xff, 0xff };
        /// <summary>
        /// 数据模型
        /// </summary>
        public EmulatorDataModel Model
        { 
            get=>model;
            set=>model=value;
        }
        #endregion
        public ManageEmulator()
        {
        }
        public void Init()
        {
            emulator_dev = new HMIDevEmulator();

            // Removing a handler before adding it keeps each handler attached only once.
            emulator_dev.DataReceived -= DataRece_Dev;
            emulator_dev.DataReceived += DataRece_Dev;
            emulator_dev.DataReceived2 -= DataRece_Dev2;
            emulator_dev.DataReceived2 += DataRece_Dev2;
            manageProtocel = new ManageProtocol(emulator_dev, model, encodeType);
            manageProtocel.ReceFrame = ReceFrame;
            manageProtocel.ReceFrame2 = ReceFrame2;

            emulator_debug = new LoadDeveloper();
            ((LoadDeveloper)emulator_debug)._Model = model;
            emulator_debug.DataReceived -= DataRece_Debug;
            emulator_debug.DataReceived += DataRece_Debug;
        }
        /// <summary>
        /// 设备端接收数据
        /// </summary>
        /// <param name="buff"></param>
        private void DataRece_Dev(byte[] buff)
        {
            manageProtocel.GetFrame(buff);
        }
        private void DataRece_Dev2(byte[] buff)
        {
            manageProtocel.GetFrame2(buff);
        }
        /// <summary>
        /// 解析帧数据
        /// </summary>
        /// <param name="frame"></param>
        private void ReceFrame(EmulatorFrame frame)
        {
            // The raw bytes are dropped, so listeners and the cache get only the parsed frame.
            frame.TheFrame = null;
            // isCacheFrame is true only while SendCMDGetResult is running.
            if (!isCacheFrame)
            {
                ReceDevFrame?.Invoke(frame);
            }
            else
            {
                frameCache.Enqueue(frame);
            }
        }
        /// <summary>
        /// 解析显示帧数据
        /// </summary>
        /// <param name="frame"></param>
        private void ReceFrame2(EmulatorFrame frame)
        {
            // Display frames are never cached: they are raised at once, even during a command.
            frame.TheFrame = null;
            ReceDevFrame2?.Invoke(frame);
        }
        /// <summary>
        /// 调试工具端接收数据
        /// </summary>
        /// <param name="buff"></param>
        private void DataRece_Debug(byte[] buff)
        {
            EmulatorFrame frame;
            // Data that parses as a frame is fed through the device receive path, as if the device
            // had sent it; anything else is passed to the device unchanged.
            if(manageProtocel.oriToFrame(buff,out frame))
            {
                DataRece_Dev(frame.TheFrame);
            }else
            {
                emulator_dev.SendData(buff);
            }
        }
        /// <summary>
        /// 发送数据，获取结果
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="isAddEnd"></param>
        /// <param name="waitStr"></param>
        /// <param name="resFrame"></param>
        /// <returns></returns>
        private bool SendCMDGetResult( byte[] cmd, bool isAddEnd, string waitStr, ref EmulatorFrame resFrame)
        {
            int timeOut = GetTimeOut(cmd.Length) + 1000;

            // Caching is switched on before the queues are cleared, so frames left over from an
            // earlier command are dropped and only frames from this send are kept.
            isCacheFrame = true;

            frameCache.Clear();
            frameCache2.Clear();

            try
            {
                manageProtocel.SendCMDBytes(cmd, isAddEnd, waitStr, ref resFrame);
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // This runs on success and on an exception alike. When no reply frame arrived,
                // each cached frame is handled and kept in frameCache2; when a reply did arrive,
                // the cached frames stay in frameCache until the next call clears them.
                if (resFrame == null)
                {
                    while (frameCache.Count > 0)
                    {
                        EmulatorFrame ef = frameCache.Dequeue();
                        ProtocolHandle.Handle(ef);
                        frameCache2.Enqueue(ef);
                    }
                }
                // Resetting the flag here means that even a send that throws does not leave later
                // frames stuck in the cache.
                isCacheFrame = false;
            }
            // A send counts as successful only when the protocol filled in a reply frame.
            return resFrame != null;
        }
        private int GetTimeOut(int buffLenght)
        {
            // Estimated transfer time in milliseconds at 115200 baud with 8 bits per byte: 100
            // bytes gives 0.0694 × 100 × 1000 ≈ 6944.
            return (int)(((double)8 * 1000 / 115200) * buffLenght * 1000 );
        }
        #region OUT
        /// <summary>
        /// 原始发送数据
        /// </summary>
        /// <param name="buff"></param>
        public void WriteData(byte[] buff)
        {
            emulator_dev.SendData(buff);
        }
        public void WriteData(string str)
        {
            emulator_dev.SendData(ATK.StringToBytes(str));
        }

        /// <summary>
        /// Sends the model's lines in order. A line that yields no command is skipped; the loop
        /// stops at the first send that gets no reply or throws, or when ExitFlag is set.
        /// </summary>
        public void WriteAllCMD()
        {
            EmulatorFrame resFrame = null;
            if (model.Lines != null)
            {
                byte[] cmd;
                for (int i = 0; i < model.Lines.Length; i++)
                {
                    cmd = GetCMDOfIndex_Data(i);
                    if (cmd != null)
                    {

                        if (!SendCMDGetResult(cmd, false, string.Empty, ref resFrame))
                        {
                            break;
                        }
                    }
                    if(ExitFlag)
                    {
                        break;
                    }
                }
            }
            // Frames gathered from unanswered commands return to frameCache, where the next
            // SendCMDGetResult call clears them.
            while (frameCache2.Count > 0)
            {
                frameCache.Enqueue(frameCache2.Dequeue());
            }
        }
        public byte[] GetCMDOfIndex_Data(int i)
        {
            return model.GetCMDOfIndex(i,encodeType);
        }
        /// <summary>
        /// 根据指定数据写一次
        /// </summary>
        /// <param name="index"></param>
        public void WriteCMDOfIndex(int index)
        {
            EmulatorFrame resFrame = null;
            // Out-of-range indexes and a missing line list send nothing.
            if (model.Lines != null && index >= 0 && index < model.Lines.Length)
            {
                byte[] cmd = GetCMDOfIndex_Data(index);

                // A line that gives no command (the model mode does not match) sends nothing.
                if (cmd != null && SendCMDGetResult(cmd, false, string.Empty, ref resFrame))
                {

                }
            }
        }
        /// <summary>
        /// 更新时钟信息
        /// </summary>
        public void UpdateRTC()
        {
            DateTime now = DateTime.Now;
            EmulatorDateTime TheDateTime;
            EmulatorFrame resFrame = null;

            // The year's last two digits are parsed as hex, so 2024 becomes 0x24, with one digit
            // in each nibble; the other fields are plain binary values, for example month 12
            // becomes 0x0C.
            TheDateTime = (new EmulatorDateTime
            {
                year = Convert.ToByte(now.Year.ToString().Substring(2, 2), 16),
                month = Convert.ToByte(now.Month),
                day = Convert.ToByte(now.Day),

                hour = Convert.ToByte(now.Hour),
                minute = Convert.ToByte(now.Minute),
                second = Convert.ToByte(now.Second)
            });
            // The CRC is computed over the filled-in struct, so it must come after every field is
            // set and before serialization.
            TheDateTime.crc = CRC.GetCrcOfEmulatorDateTime(TheDateTime);

            byte[] data = ProtocolTool.GetBytesOfDateTime(TheDateTime);
            SendCMDGetResult( data, false, string.Empty, ref resFrame);
        }
        /// <summary>
        /// 下发重启指令
        /// </summary>
        public void ReBoot()
        {
            EmulatorFrame resFrame = null;
            SendCMDGetResult( cmd_reboot, false, string.Empty, ref resFrame);
        }
        /// <summary>
        /// 远程升级获取代码
        /// </summary>
        public void GetCode()
        {

        }
        /// <summary>
        /// 连接到设备
        /// </summary>
        /// <returns></returns>
        public bool ConnDev()
        {
            // The port name and baud rate are read from DeviceManage's model.
            return emulator_dev.Conn(DeviceManage._Model.PortName, DeviceManage._Model.BaudRate);
        }
        public bool UpdateBaudRate(int baudrate)
        {
            // An open port is closed first, then reopened at the new baud rate.
            if (emulator_dev.IsOpen)
            {
                emulator_dev.Close();
            }
            return emulator_dev.Conn(DeviceManage._Model.PortName, baudrate);
        }
        /// <summary>
        /// Shuts down the protocol and the debugger endpoint; the device endpoint is closed
        /// separately by DisPoseDev.
        /// </summary>
        public void DisPose()
        {
            manageProtocel.DisPose();
            emulator_debug.Close();
        }
        public void DisPoseDev()
        {
            emulator_dev.Close();
        }
        #endregion

        #region 仿真画面
        /// <summary>
        /// The picture of the page that the emulator shows.
        /// </summary>
        public MataFile MataFile { get; } = new MataFile();

        /// <summary>
        /// What the emulator shows: the page.
        /// </summary>
        public class EmulatorParameter
        {
            public ATKPageUIList Page;

            /// <summary>
            /// Only the page is stored; the other arguments are accepted but not kept.
            /// </summary>
            public EmulatorParameter(ATKPageUIList page, string name, int time, Point center, Size size, Point location, string title, string iconUrl)
            {
                Page = page;
            }
        }

        /// <summary>
        /// Draws the page at its own size, as the canvas draws it.
        /// </summary>
        public void RefreshUi(EmulatorParameter parameter)
        {
            ATKPageUIList page = parameter.Page;
            // Each side is at least 1, because Bitmap rejects a zero width or height.
            Bitmap img = new Bitmap(Math.Max(1, page.size.Width), Math.Max(1, page.size.Height));
            using (Graphics g = Graphics.FromImage(img))
            {
                page.Draw(g, 1f, SystemFonts.DefaultFont);
            }
            MataFile.SetImg(img);
        }

        /// <summary>
        /// Gives the parser the layout of the frames.
        /// </summary>
        public void AddSupport(FrameHelper frameStruct)
        {
            // Replaces any layout given before.
            manageProtocel.frHelper = frameStruct;
        }

        /// <summary>
        /// A frame to send: with its CRC and the frame tail when the model adds them.
        /// </summary>
        public byte[] CheckEmulatorFrame(byte[] buff)
        {
            // The CRC and the frame tail are added only when the model's FrameEnd is set.
            return model.FrameEnd ? CRC.GetCrcRes(buff, Setting.FrameEnd) : buff;
        }

        public string GetEmulatorRAM()
        {
            return model.Ram;
        }

        public string GetEmulatorROM()
        {
            return model.Rom;
        }
        #endregion
    }
}
