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
    }
}
