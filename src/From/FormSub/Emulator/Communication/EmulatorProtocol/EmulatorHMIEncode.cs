using System;
using System.Linq;
using ZenneTro;
using ZenneTro.Communication;

namespace HMI.From.FormSub.Emulator.Communication.EmulatorProtocol
{
    /// <summary>
    /// A frame that the emulator sends, made from "|"-separated hex fields or from bytes.
    /// </summary>
    class EmulatorHMIEncode
    {
        public byte[] FrameBuffer { get; private set; }

        public EmulatorHMIEncode(string fields) : this(ZenneTroEncode.GetStringByteArray(fields.Split('|')))
        {
        }

        public EmulatorHMIEncode(byte[] buff)
        {
            FrameBuffer = buff;
        }

        /// <summary>
        /// Puts the text, in the device's encoding, after the first two bytes; the frame grows
        /// when the text is longer than the rest.
        /// </summary>
        public void HMIStringEncode(string str)
        {
            byte[] text = ATK.EncodeGetByte(str, EmulatorFrame.encodeType);
            byte[] buff = new byte[Math.Max(FrameBuffer.Length, 2 + text.Length)];
            FrameBuffer.CopyTo(buff, 0);
            text.CopyTo(buff, 2);
            FrameBuffer = buff;
        }

        public EmulatorHMIEncode GetFrame()
        {
            return this;
        }

        public string ToHexString()
        {
            return string.Join("|", FrameBuffer.Select(b => b.ToString("X2")));
        }
    }
}
