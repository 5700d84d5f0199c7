using System;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// 未连接任何通讯设备
    /// </summary>
    class HMIDevEmulator:ICommunication
    {
        /// <summary>
        /// 与设备接收数据回调
        /// </summary>
        public event Action<byte[]> DataReceived;
        /// <summary>
        /// 与显示接收数据回调
        /// </summary>
        public event Action<byte[]> DataReceived2;
        /// <summary>
        /// 串口连接上一个设备回调
        /// </summary>
        public event Action<bool> OnConn;

        /// <summary>
        /// 串口
        /// </summary>
        public object Port;

        public HMIDevEmulator()
        {
        }

        /// <summary>
        /// Always reports open, so callers that close before reconnecting will always call Close
        /// first.
        /// </summary>
        public bool IsOpen { get; } = true;

        /// <summary>
        /// 连接虚拟串口
        /// </summary>
        /// <returns></returns>
        public bool Conn(string name, int baudrate)
        {
            return true;
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            return true;
        }
        /// <summary>
        /// 发送串口数据
        /// </summary>
        /// <param name="buff"></param>
        public void SendData(byte[] buff)
        {
        }
        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="buff"></param>
        private void DataRece_Com(byte[] buff)
        {
        }

        /// <summary>
        /// Accepts any rate, since there is no port to reconfigure.
        /// </summary>
        public bool ChangeBaudrate(int baudrate)
        {
            return true;
        }
    }
}
