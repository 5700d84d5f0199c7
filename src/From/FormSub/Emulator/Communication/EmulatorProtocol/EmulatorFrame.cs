using ZenneTro;
using ZenneTro.ATKLanguage;

using System;
using System.Collections.Generic;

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
        /// A new frame starts Empty with an empty data list and is stamped with its creation time.
        /// </summary>
        public EmulatorFrame()
        {
            frameState = FrameState.Empty;
            data = new List<byte>();
            dt = DateTime.Now;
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
            string druStr = "";
            foreach (var it in data)
            {
                // Repeated string concatenation makes the cost quadratic in the frame length.
                druStr += it.ToString("X2") + " ";
            }
            return druStr;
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
