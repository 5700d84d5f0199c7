using ZenneTro;
using ZenneTro.Communication;
using System;
using System.Collections.Generic;
using System.Linq;
using ProjectInfo = ZenneTro.ProjectInfo;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// 数据模型
    /// </summary>
    class EmulatorDataModel
    {
        public bool Hex
        {
            get;
            set;
        } = true;

        public string[] Lines
        {
            get;
            set;
        }

        public bool IsSendLast
        {
            get;
            set;
        }

        /// <summary>
        /// 设备模式
        /// </summary>
        internal EmulatorModelType Type
        {
            get;
            set;
        } = EmulatorModelType.byte_;

        /// <summary>
        /// 自动发送全局帧尾
        /// </summary>
        internal bool FrameEnd
        {
            get;
            set;
        } = true;

        /// <summary>
        /// The last frames for the window (WIN) and the CPU, and the last received line.
        /// </summary>
        public string Rom { get; set; } = "";
        public string Ram { get; set; } = "";
        public string RecHexString { get; set; } = "";

        /// <summary>
        /// The received frames, in hex.
        /// </summary>
        public List<string> ApiRec { get; } = new List<string>();

        /// <summary>
        /// The states of the device's four keys; only key 1 can be hidden.
        /// </summary>
        public bool LabSelectd1 { get; set; }
        public bool LabSelectd2 { get; set; }
        public bool LabSelectd3 { get; set; }
        public bool LabSelectd4 { get; set; }
        public bool LabVisibled1 { get; set; }

        public string LabText1 => LabText(1, LabSelectd1);
        public string LabText2 => LabText(2, LabSelectd2);
        public string LabText3 => LabText(3, LabSelectd3);
        public string LabText4 => LabText(4, LabSelectd4);

        private static string LabText(int key, bool selected)
        {
            return "K" + key + (selected ? " ●" : " ○");
        }

        public bool JudgeBit(byte b, int bit)
        {
            return ((b >> bit) & 1) == 1;
        }

        public void AddApiRec(string hex)
        {
            ApiRec.Add(hex);
        }

        public void EmulatorApiRecClean()
        {
            ApiRec.Clear();
        }

        public void ClearRam()
        {
            Ram = "";
        }

        public void Clear()
        {
            Rom = Ram = RecHexString = "";
            EmulatorApiRecClean();
            LabSelectd1 = LabSelectd2 = LabSelectd3 = LabSelectd4 = LabVisibled1 = false;
        }

        /// <summary>
        /// The API lines of a received text, which separates them with "|": as they are, or as
        /// "|"-separated hex; an empty one is null.
        /// </summary>
        public string[] GetInsString(string str, bool isHex)
        {
            return str.Split('|').Select(s => s.Length == 0 ? null
                : isHex ? string.Join("|", ATK.EncodeGetByte(s, EmulatorProtocol.EmulatorFrame.encodeType).Select(b => b.ToString("X2"))) : s).ToArray();
        }

        /// <summary>
        /// The API that a line of the list sends again: the line itself.
        /// </summary>
        public string MyGetEmulatorApi(string line)
        {
            return line;
        }

        /// <summary>
        /// 获取指定指令(文本)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public byte[] GetCMDOfIndex(int index)
        {
            return GetCMDOfIndex(index, ProjectInfo.EncodeType.UTF8);
        }
        /// <summary>
        /// 获取指定指令(文本)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public byte[] GetCMDOfIndex(int index, ProjectInfo.EncodeType encode)
        {
            byte[] ret = null;
            // Only a byte-mode model returns a frame here; an index at or past the end of Lines,
            // or a null Lines, gives null. A negative index is not checked and throws.
            if (Type == EmulatorModelType.byte_ && Lines != null && Lines.Length > index)
            {
                byte[] cmd;
                string str = Lines[index];

                // Hex lines are parsed as hex text; otherwise the text is encoded in the chosen
                // encoding.
                if (Hex)
                {
                    cmd = ATK.StringToBytes(str);
                }
                else
                {
                    cmd = ATK.EncodeGetByte(str, encode);
                }
                // When FrameEnd is on, the bytes go through CRC.GetCrcRes with the global frame
                // tail from Setting.
                if (FrameEnd)
                    ret = CRC.GetCrcRes(cmd, Setting.FrameEnd);
                else
                    ret = cmd;
            }
            // String mode returns the encoded text alone, with no frame tail and no CRC, even when
            // FrameEnd is set.
            if (Type == EmulatorModelType.string_ && Lines != null && Lines.Length > index)
            {
                string str = Lines[index];
                ret = ATK.EncodeGetByte(str, encode);
            }
            return ret;
        }
    }
}
