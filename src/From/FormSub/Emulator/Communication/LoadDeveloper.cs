using System;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// The link to the developer's debug tool, the host program on the virtual serial port: the
    /// emulator window hands on what the tool sends.
    /// </summary>
    class LoadDeveloper : ICommunication
    {
        public event Action<byte[]> DataReceived;
        public event Action<byte[]> DataReceived2;
        public event Action<bool> OnConn;

        /// <summary>
        /// The data model of the emulator.
        /// </summary>
        public EmulatorDataModel _Model { get; set; }

        public bool IsOpen { get; private set; } = true;

        /// <summary>
        /// Bytes that the debug tool sent.
        /// </summary>
        public void DataRece_Com(byte[] buff)
        {
            DataReceived?.Invoke(buff);
        }

        /// <summary>
        /// The window writes to the debug tool itself.
        /// </summary>
        public void SendData(byte[] buff)
        {
        }

        public bool Conn(string name, int baudrate)
        {
            IsOpen = true;
            return true;
        }

        public bool Close()
        {
            IsOpen = false;
            return true;
        }
    }
}
