using ZenneTro;
using ZenneTro.Communication;
using System;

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
