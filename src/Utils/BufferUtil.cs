/*
 * Converts between values, byte arrays and hex text. The ValueToArray overloads write integers
 * big-endian, most significant byte first, into a caller-supplied array. Those taking startIndex
 * leave the caller's position alone, while those taking ref offset advance it by the bytes
 * written, so successive calls lay fields end to end. Objects are serialized by
 * TypeUtil.ObjectToByteArray and then copied in. The string helpers render bytes or UTF-16
 * characters as two-digit hex and read hex pairs back into bytes or characters.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Ports;
using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    class BufferUtil
    {
        /// <summary>
        /// 内存操作
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, int startIndex, byte value)
        {
            dstArray[startIndex] = value;
        }

        /// <summary>
        /// Big-endian: 0x1234 at startIndex 5 sets dstArray[5]=0x12 and dstArray[6]=0x34. The
        /// bounds are not checked, so startIndex+1 past the end throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, int startIndex, UInt16 value)
        {
            dstArray[startIndex] = (byte)((value >> 8) & 0xFF);
            dstArray[startIndex + 1] = (byte)(value & 0xFF);
        }

        /// <summary>
        /// A signed value shifts arithmetically, and the 0xFF mask keeps one byte: -2 gives 0xFF
        /// then 0xFE, the same bytes as the unsigned 0xFFFE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, int startIndex, Int16 value)
        {
            dstArray[startIndex] = (byte)((value >> 8) & 0xFF);
            dstArray[startIndex + 1] = (byte)(value & 0xFF);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, int startIndex, UInt32 value)
        {
            dstArray[startIndex] = (byte)((value >> 24) & 0xFF);
            dstArray[startIndex + 1] = (byte)((value >> 16) & 0xFF);
            dstArray[startIndex + 2] = (byte)((value >> 8) & 0xFF);
            dstArray[startIndex + 3] = (byte)(value & 0xFF);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, int startIndex, Int32 value)
        {
            dstArray[startIndex] = (byte)((value >> 24) & 0xFF);
            dstArray[startIndex + 1] = (byte)((value >> 16) & 0xFF);
            dstArray[startIndex + 2] = (byte)((value >> 8) & 0xFF);
            dstArray[startIndex + 3] = (byte)(value & 0xFF);
        }

        /// <summary>
        /// This writes eight bytes; for 0x0102030405060708 they land in array order 01 02 … 08.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, int startIndex, UInt64 value)
        {
            dstArray[startIndex] = (byte)((value >> 56) & 0xFF);
            dstArray[startIndex + 1] = (byte)((value >> 48) & 0xFF);
            dstArray[startIndex + 2] = (byte)((value >> 40) & 0xFF);
            dstArray[startIndex + 3] = (byte)((value >> 32) & 0xFF);
            dstArray[startIndex + 4] = (byte)((value >> 24) & 0xFF);
            dstArray[startIndex + 5] = (byte)((value >> 16) & 0xFF);
            dstArray[startIndex + 6] = (byte)((value >> 8) & 0xFF);
            dstArray[startIndex + 7] = (byte)(value & 0xFF);
        }

        /// <summary>
        /// The serialized bytes are copied starting at startIndex; the array must have room for all
        /// of them, or the copy throws partway.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, int startIndex, object value)
        {
            byte[] valueArray = TypeUtil.ObjectToByteArray(value);
            BytesToArray(dstArray, startIndex, valueArray);
            valueArray = null;
        }

        /// <summary>
        /// 不带偏移量的写内存方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BytesToArray(byte[] dstArray, int startIndex, byte[] str)
        {
            // A null source throws NullReferenceException. If the destination is too short, the
            // bytes before the end are written and then IndexOutOfRangeException is thrown.
            foreach (byte by in str)
            {
                ValueToArray(dstArray, startIndex, by);
                // startIndex is a by-value parameter, so the caller's index is unchanged after the
                // copy.
                startIndex += sizeof(byte);
            }
        }

        /// <summary>
        /// 带偏移量的写内存方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, byte value, ref int offset)
        {
            // The byte is written at offset and offset moves to the next free slot, so a following
            // call appends right after it.
            dstArray[offset] = value;
            offset += sizeof(byte);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, UInt16 value, ref int offset)
        {
            dstArray[offset] = (byte)((value >> 8) & 0xFF);
            dstArray[offset + 1] = (byte)(value & 0xFF);
            // With offset 5, the bytes go to 5 and 6 and offset becomes 7, ready for the next
            // field.
            offset += sizeof(UInt16);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, Int16 value, ref int offset)
        {
            dstArray[offset] = (byte)((value >> 8) & 0xFF);
            dstArray[offset + 1] = (byte)(value & 0xFF);
            offset += sizeof(Int16);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, UInt32 value, ref int offset)
        {
            dstArray[offset] = (byte)((value >> 24) & 0xFF);
            dstArray[offset + 1] = (byte)((value >> 16) & 0xFF);
            dstArray[offset + 2] = (byte)((value >> 8) & 0xFF);
            dstArray[offset + 3] = (byte)(value & 0xFF);
            // Four bytes are written, so offset grows by 4; for example, 0x0A0B0C0D at offset 0
            // leaves offset at 4.
            offset += sizeof(UInt32);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, Int32 value, ref int offset)
        {
            dstArray[offset] = (byte)((value >> 24) & 0xFF);
            dstArray[offset + 1] = (byte)((value >> 16) & 0xFF);
            dstArray[offset + 2] = (byte)((value >> 8) & 0xFF);
            dstArray[offset + 3] = (byte)(value & 0xFF);
            offset += sizeof(Int32);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, UInt64 value, ref int offset)
        {
            dstArray[offset] = (byte)((value >> 56) & 0xFF);
            dstArray[offset + 1] = (byte)((value >> 48) & 0xFF);
            dstArray[offset + 2] = (byte)((value >> 40) & 0xFF);
            dstArray[offset + 3] = (byte)((value >> 32) & 0xFF);
            dstArray[offset + 4] = (byte)((value >> 24) & 0xFF);
            dstArray[offset + 5] = (byte)((value >> 16) & 0xFF);
            dstArray[offset + 6] = (byte)((value >> 8) & 0xFF);
            dstArray[offset + 7] = (byte)(value & 0xFF);
            // offset advances by 8 after the eight big-endian bytes.
            offset += sizeof(UInt64);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, object value, ref int offset)
        {
            // The length of this write depends on what ObjectToByteArray returns, so offset moves
            // by that length rather than by a fixed size.
            byte[] valueArray = TypeUtil.ObjectToByteArray(value);
            for (int i = 0; i < valueArray.Length; i++)
            {
                dstArray[offset + i] = valueArray[i];
            }
            offset += valueArray.Length;
            valueArray = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValueToArray(byte[] dstArray, object value, Int32 fixOffset, ref int offset)
        {
            byte[] valueArray = TypeUtil.ObjectToByteArray(value);
            for (int i = 0; i < valueArray.Length; i++)
            {
                dstArray[offset + i] = valueArray[i];
            }
            // offset moves by exactly the serialized length; fixOffset plays no part in where the
            // bytes go.
            offset += valueArray.Length;
            valueArray = null;
        }

        /// <summary>
        /// 将字节流转成字符串
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ByteArrayToString(byte[] buff)
        {
            // Decodes with the platform's default encoding, so the same bytes can yield different
            // text on machines with different defaults.
            return System.Text.Encoding.Default.GetString(buff);
        }

        /// <summary>
        /// 将字节流转成字符串
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ByteArrayToHexString(byte[] buff)
        {
            // BitConverter gives "0A-FF-10"; replacing the dashes yields "0A FF 10". An empty
            // array gives "".
            string str = BitConverter.ToString(buff);
            str = str.Replace("-", " ");
            return str;
        }

        /// <summary>
        /// 十六进制字符串转字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] StrHexArrToBytes(string s)
        {
            string[] vData = new string[2];
            string vStr = s;
            int vLen = vStr.Length;

            // An odd-length input repeats its last character: "ABC" becomes "ABCC" and decodes to
            // 0xAB, 0xCC.
            if (vLen % 2 == 1)
                vStr = vStr.Insert(vLen - 1, vStr[vLen - 1] + "");

            // Empty input gives length 0 and returns an empty array; a character that is not a hex
            // digit makes Convert.ToByte throw FormatException.
            int sLen = vStr.Length / 2;

            byte[] vBuff = new byte[sLen];
            for (int i = 0, j = 0; i < sLen; ++i)
            {
                vData[0] = vStr[j++] + "";
                vData[1] = vStr[j++] + "";
                // Each pair is parsed as base 16, with its first character as the high digit: "1F"
                // gives 0x1F.
                vBuff[i] = Convert.ToByte(vData[0] + vData[1], 16);
            }

            return vBuff;
        }

        /// <summary>
        /// 字符串转十六进制Ascii码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] StrToHexStr(string str)
        {
            // Null input gives an empty array; empty input also gives one, because the loop never
            // runs.
            if (str == null)
                return new string[0];

            string[] vStr = new string[str.Length];

            byte[] vByte = null;

            int vLen = str.Length;
            for (int i = 0; i < vLen; ++i)
            {
                // Both branches take one character here, since Substring(i) of the last index is a
                // single character.
                if (i == vLen - 1)
                {
                    vByte = System.Text.Encoding.Unicode.GetBytes(str.Substring(i));
                }
                else
                {
                    vByte = System.Text.Encoding.Unicode.GetBytes(str.Substring(i, 1));
                }

                // Encoding.Unicode is UTF-16 little-endian, so a single character yields two
                // bytes.
                if (vByte.Length > 2)
                {
                    vStr[i] = vByte[2].ToString("X2") + vByte[3].ToString("X2");
                }
                else if (vByte.Length > 1)
                {
                    // This is the case for one UTF-16 unit, low byte first: 'A' gives bytes 41 00
                    // and the string "4100".
                    vStr[i] = vByte[0].ToString("X2") + vByte[1].ToString("X2");
                }
                else if (vByte.Length > 0)
                {
                    vStr[i] = vByte[0].ToString("X2") + "00";
                }
            }

            return vStr;
        }

        /// <summary>
        /// 将字符串转成Ascii码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string StrToHexStr_Str(string str)
        {
            if (str == null)
                return "";

            // Each character becomes two little-endian bytes, so "AB" gives 41 00 42 00 and the
            // result "41004200".
            byte[] vBytes = System.Text.Encoding.Unicode.GetBytes(str);
            string vStr = string.Empty;

            for (int i = 0; i < vBytes.Length; ++i)
            {
                byte vByte = vBytes[i];
                // Two digits a byte, so 0x0A adds "0A" and the output splits back into byte pairs.
                vStr += string.Format("{0:X2}", vByte);
            }

            return vStr;
        }

        /// <summary>
        /// 十六进制ascii码装字符串
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] HexStrToStr(string str)
        {
            if (str == null)
                return new string[0];

            string[] vData = new string[2];
            string[] vResult;

            int vSLEN = str.Length;
            // An odd length gets one extra slot for the trailing single digit.
            if (vSLEN % 2 == 0)
            {
                vResult = new string[vSLEN / 2];
            }
            else
            {
                vResult = new string[vSLEN / 2 + 1];
            }

            int vLen = vResult.Length;
            for (int i = 0, j = 0; i < vLen; ++i)
            {
                // vData[1] holds the first character and vData[0] the second, and they are joined
                // in that order, so "41" gives 0x41, which is 'A'.
                if (j + 2 <= vSLEN)
                {
                    vData[1] = str[j++] + "";
                    vData[0] = str[j++] + "";
                }
                else
                {
                    vData[0] = str[j++] + "";
                    vData[1] = "00";
                }

                // Each pair is one byte, its first digit the high one: "4100" gives 'A' and '\0'.
                vResult[i] = Convert.ToChar(Convert.ToUInt32(vData[1] + vData[0], 16)).ToString();
            }

            return vResult;
        }
        /// <summary>
        /// Decodes hex pairs the same way as HexStrToStr, then joins the characters into one
        /// string: "4142" gives "AB". Null input gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string HexStrToStr_Str(string str)
        {
            if (str == null)
                return "";

            string[] vData = new string[2];
            string[] vChars;

            int vSLEN = str.Length;
            if (vSLEN % 2 == 0)
            {
                vChars = new string[vSLEN / 2];
            }
            else
            {
                vChars = new string[vSLEN / 2 + 1];
            }

            int vLen = vChars.Length;
            for (int i = 0, j = 0; i < vLen; ++i)
            {
                if (j + 2 <= vSLEN)
                {
                    vData[1] = str[j++] + "";
                    vData[0] = str[j++] + "";
                }
                else
                {
                    vData[0] = str[j++] + "";
                    vData[1] = "00";
                }

                vChars[i] = Convert.ToChar(Convert.ToUInt32(vData[1] + vData[0], 16)).ToString();
            }

            string vResult = "";

            // Concatenation in a loop builds a new string per character, so the cost grows with
            // the square of the length.
            for (int i = 0; i < vChars.Length; ++i)
            {
                vResult += vChars[i];
            }

            return vResult;
        }
    }
}
