using System;
using System.Linq;
using System.Text;
using ZenneTro.ProjectInfo;

namespace ZenneTro.Communication
{
    /// <summary>
    /// Turns command text into the bytes sent to the device.
    /// </summary>
    public static class ATK
    {
        /// <summary>
        /// Hex text ("0A FF", "0A|FF", "0AFF") to bytes; characters that are not hex digits
        /// separate nothing and are left out.
        /// </summary>
        public static byte[] StringToBytes(string str)
        {
            string hex = new string(str.Where(Uri.IsHexDigit).ToArray());
            if (hex.Length % 2 == 1)
            {
                hex = "0" + hex;
            }
            byte[] ret = new byte[hex.Length / 2];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return ret;
        }

        public static byte[] EncodeGetByte(string str, EncodeType encode)
        {
            return GetEncoding(encode).GetBytes(str);
        }

        public static Encoding GetEncoding(EncodeType encode)
        {
            switch (encode)
            {
                case EncodeType.Chinese:
                    return Encoding.GetEncoding("GB2312");
                case EncodeType.ASCII:
                    return Encoding.ASCII;
                default:
                    return Encoding.UTF8;
            }
        }
    }
}
