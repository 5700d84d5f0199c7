using System;
using System.Linq;
using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;
using ZenneTro.Communication;

namespace ZenneTro
{
    /// <summary>
    /// Byte and hex text conversions of the emulator.
    /// </summary>
    public static class ZenneTroEncode
    {
        /// <summary>
        /// Hex fields ("00", "13", ...) to their bytes, in order.
        /// </summary>
        public static byte[] GetStringByteArray(string[] fields)
        {
            return fields.SelectMany(ATK.StringToBytes).ToArray();
        }

        public static byte[] ReverseBytes(byte[] buff)
        {
            return Enumerable.Reverse(buff).ToArray();
        }

        /// <summary>
        /// The bytes as hex text: "0A FF 13".
        /// </summary>
        public static string MyBitToHexStr(this byte[] buff)
        {
            return buff.MyBitToHexStr(0, buff.Length);
        }

        public static string MyBitToHexStr(this byte[] buff, int offset, int count)
        {
            return BitConverter.ToString(buff, offset, count).Replace('-', ' ');
        }

        /// <summary>
        /// Hex text back to the text its bytes encode, in the device's encoding.
        /// </summary>
        public static string MyHexToBit(this string hex)
        {
            return ATK.GetEncoding(EmulatorFrame.encodeType).GetString(ATK.StringToBytes(hex));
        }
    }
}
