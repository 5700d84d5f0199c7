namespace ZenneTro.Communication
{
    /// <summary>
    /// The clock of the device: the year's last two digits in BCD, the rest in binary, and the
    /// CRC of the six.
    /// </summary>
    public struct EmulatorDateTime
    {
        public byte year;
        public byte month;
        public byte day;
        public byte hour;
        public byte minute;
        public byte second;
        public ushort crc;
    }

    public static class ProtocolTool
    {
        /// <summary>
        /// The clock frame: the six fields in order, then the CRC, low byte first.
        /// </summary>
        public static byte[] GetBytesOfDateTime(EmulatorDateTime dt)
        {
            return new byte[] { dt.year, dt.month, dt.day, dt.hour, dt.minute, dt.second, (byte)dt.crc, (byte)(dt.crc >> 8) };
        }
    }
}
