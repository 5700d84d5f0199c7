using System.Linq;
using ZenneTro.Communication;

namespace ZenneTro
{
    /// <summary>
    /// Check sums of the device's frames.
    /// </summary>
    public static class CRC
    {
        /// <summary>
        /// CRC-16/MODBUS (reflected polynomial 0xA001, start 0xFFFF) of the first len bytes of buf.
        /// </summary>
        public static ushort CRC16_2(byte[] buf, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// cmd followed by its CRC16_2, low byte first, and the frame tail.
        /// </summary>
        public static byte[] GetCrcRes(byte[] cmd, byte[] frameEnd)
        {
            ushort crc = CRC16_2(cmd, cmd.Length);
            return cmd.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).Concat(frameEnd).ToArray();
        }

        /// <summary>
        /// The CRC16_2 of the clock's six fields.
        /// </summary>
        public static ushort GetCrcOfEmulatorDateTime(EmulatorDateTime dt)
        {
            return CRC16_2(new[] { dt.year, dt.month, dt.day, dt.hour, dt.minute, dt.second }, 6);
        }
    }
}
