using ZenneTro;
using ZenneTro.ATKLanguage;
using ProjectInfo = ZenneTro.ProjectInfo;

using System;
using System.Collections.Generic;
using System.Linq;

namespace HMI.From.FormSub.Emulator.Communication.EmulatorProtocol
{
    class EmulatorFrame
    {

        /// <summary>
        /// ascii hex 显示
        /// </summary>
        public static bool Hex = true;
        //编码选择
        public  static ProjectInfo.EncodeType encodeType=ProjectInfo.EncodeType.Chinese;

        /// <summary>
        /// 帧状态
        /// </summary>
        private FrameState frameState;
        /// <summary>
        /// 帧数据
        /// </summary>
        private List<byte> data = null;
        /// <summary>
        /// 帧结尾
        /// </summary>
        private object frameEnd = null;
        /// <summary>
        /// 收到数据的时间
        /// </summary>
        private DateTime dt;

        private EmulatorModelType type;

        public List<byte> Data
        {
            get { return data; }
            set
            {
                data = value;
            }
        }
        public byte[] FrameEnd
        {
            get
            {
                return frameEnd as byte[];
            }
            set
            {
                frameEnd = value;
            }
        }
        public FrameState FrameState
        {
            get
            {
                return frameState;
            }
            set
            {
                frameState = value;
            }
        }
        public DateTime Dt
        {
            get => dt; set => dt = value;
        }
        internal EmulatorModelType Type { get => type; set => type = value; }

        /// <summary>
        /// The frame's bytes as received; ManageEmulator drops them once the frame is parsed.
        /// </summary>
        public byte[] TheFrame { get; set; }

        /// <summary>
        /// Whether the bytes are one whole frame of EmulatorProtocol with at least one data byte.
        /// </summary>
        public bool Receivable { get; private set; }

        public EmulatorFrameModular FrameModular { get; private set; }

        /// <summary>
        /// A new frame starts Empty with an empty data list and is stamped with its creation time.
        /// </summary>
        public EmulatorFrame()
        {
            frameState = FrameState.Empty;
            data = new List<byte>();
            dt = DateTime.Now;
        }

        /// <summary>
        /// The frame of the given bytes; its data are the bytes after the length byte.
        /// </summary>
        public EmulatorFrame(byte[] frame) : this()
        {
            TheFrame = frame;
            int n = frame.Length;
            if (n > 6 && frame[2] > 0 && frame[2] + 6 == n)
            {
                data.AddRange(frame.Skip(3).Take(frame[2]));
                byte start = frame[0];
                Receivable = (start == 0xfa || start == 0xfd || start == MyProtocs.r_PortModem.Key())
                    && MyProtocs.CheckSum(frame.ToList(), out int sum, n - 2) && frame[n - 1] == MyProtocs.MyEnd;
                FrameModular = start == 0xfa ? EmulatorFrameModular.WIN : start == 0xfd ? EmulatorFrameModular.CPU : EmulatorFrameModular.ALL;
            }
        }

        /// <summary>
        /// The data as hex text: "0A FF".
        /// </summary>
        public string ToHexString()
        {
            return GetHexStr().TrimEnd();
        }

        public EmulatorHMIEncode GetFrame()
        {
            return new EmulatorHMIEncode(data.ToArray());
        }

        /// <summary>
        /// 获取数据信息
        /// </summary>
        /// <returns></returns>
        public string ParseInfo()
        {
                return GetHexStr();
           
        }

        /// <summary>
        /// 获取脚本退出码信息
        /// </summary>
        /// <returns></returns>
        public string GetPSExitCodeInfo(ScriptErrInfo._ps_exit_code exit_Code)
        {
            return exit_Code.ToString();
        }

        /// <summary>
        /// 获取数据字符串
        /// </summary>
        /// <returns></returns>
        public string GetHexStr()
        {
            // Each byte becomes two uppercase hex digits plus a space, e.g. {0x0A, 0xFF} gives "0A
            // FF ". An empty frame gives "".
            string hexStr = "";
            foreach (var it in data)
            {
                // Repeated string concatenation makes the cost quadratic in the frame length.
                hexStr += it.ToString("X2") + " ";
            }
            return hexStr;
        }


        public string FrameStr()
        {
            // Returns the fifth byte as a decimal number. Throws if the frame holds fewer than
            // five bytes.
            return data[4].ToString();
        }

        public override string ToString()
        {
            string dataStr = ParseInfo();
          
            //仿真app帧解析
            return $"\t【{DateTime.Now.ToString("T")}】AM accept data:{dataStr}";

        }

    }
}
