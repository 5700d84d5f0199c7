using System;
using System.Net.Sockets;


namespace HMI.From.FormSub.Emulator.Communication
{
    // 摘要:
    //     通讯适配器类型
    internal enum EmulatorModelType
    {
        /// <summary>
        /// None is 0 and stands for no adapter chosen.
        /// </summary>
        None,
        VSPCCOM,
        MCUCOM,
        HMIDEV,
        // The serial download's device kinds (ComDownFile): LowVersion is the 七代屏, MSV3 the 三合一.
        LowVersion,
        MSV2,
        MSV3,
        REMOTE_SIMULATION,
        // How a data model's command lines are sent: as bytes (hex or encoded text) or as text.
        byte_,
        string_,
        // The custom protocol: the first and only entry of the emulator's type list.
        DefineType = 0
    }

    /// <summary>
    /// DataReceived2 is a second receive channel alongside DataReceived, and OnConn reports connect
    /// or disconnect as true or false.
    /// </summary>
    public interface ICommunication
    {
        event Action<byte[]> DataReceived;
        event Action<byte[]> DataReceived2;
        event Action<bool> OnConn;
        void SendData(byte[] buff);
        bool IsOpen { get; }
        bool Conn(string name, int baudrate);
        bool Close();
    }
}
