using System.Collections.Generic;
using System.Linq;

namespace HMI.From.FormSub.Emulator.Communication.EmulatorProtocol
{
    /// <summary>
    /// The emulator's frame protocol. A frame is
    /// [start][command][length][data × length][sum][MyEnd][MyEnd]:
    /// the start byte (0xFA, 0xFD or r_PortModem) says which part the frame is for, the sum is the
    /// low byte of the sum of all bytes before it, and the last data byte holds the key states.
    /// </summary>
    static class EmulatorProtocol
    {
        /// <summary>
        /// The layout of the frames of the given type; the custom protocol is the only one.
        /// </summary>
        public static FrameHelper GetEmulatorProtoclFrameStruct(EmulatorModelType type)
        {
            return new FrameHelper();
        }
    }

    static class MyProtocs
    {
        public static readonly Protoc r_PortModem = new Protoc(0xFB);
        /// <summary>
        /// Starts an inquiry.
        /// </summary>
        public const byte Ask = 0xF5;
        public const byte MyEnd = 0xFF;

        /// <summary>
        /// Whether the byte before index is the sum of the bytes before it and the byte at index
        /// is MyEnd.
        /// </summary>
        public static bool CheckSum(List<byte> data, out int sum, int index)
        {
            sum = data.Take(index - 1).Sum(b => b) & 0xFF;
            return index > 0 && data[index - 1] == sum && data[index] == MyEnd;
        }

        public class Protoc
        {
            private readonly byte key;

            public Protoc(byte key)
            {
                this.key = key;
            }

            public byte Key()
            {
                return key;
            }
        }
    }

    /// <summary>
    /// Which part of the device a frame is for, by its start byte: 0xFA, 0xFD, r_PortModem.
    /// </summary>
    enum EmulatorFrameModular
    {
        WIN,
        CPU,
        ALL
    }

    /// <summary>
    /// Follows the frame being read: its start byte, then one command byte, then the content
    /// (the length byte and the data).
    /// </summary>
    class FrameHelper
    {
        private readonly List<byte> bytes = new List<byte>();

        public void Add(byte b)
        {
            bytes.Add(b);
        }

        /// <summary>
        /// The start byte; setting it begins a new frame.
        /// </summary>
        public byte Protocol
        {
            set
            {
                bytes.Clear();
                bytes.Add(value);
            }
        }

        public int GetComandMaxLength()
        {
            return 1;
        }

        public int GetContentLength()
        {
            return bytes.Count > 2 ? 1 + bytes[2] : 1;
        }

        /// <summary>
        /// The frames carry a sum, not a CRC: the byte after the content goes to the sum check.
        /// </summary>
        public bool IsCRC(List<byte> data, ref int waitFlag)
        {
            waitFlag = 5;
            return true;
        }
    }
}
