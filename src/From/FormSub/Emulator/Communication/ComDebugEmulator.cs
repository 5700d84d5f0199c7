using System;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// 串口调试接口对象
    /// </summary>
    internal class ComDebugEmulator : ICommunication
    {
        /// <summary>
        /// None of these events is ever raised here.
        /// </summary>
        public event Action<byte[]> DataReceived;
        public event Action<byte[]> DataReceived2;
        public event Action<bool> OnConn;


        /// <summary>
        /// 实际连接的端口类
        /// </summary>
        object Port = null;

        public event Action<string> StrReceived;
      
        /// <summary>
        /// 构造函数
        /// </summary>
        public ComDebugEmulator()
        {
          
        }

        public bool IsOpen
        {
            get
            {
                // Always true, even before Conn or after Close.
                return true;
            }
        }

        /// <summary>
        /// 建立连接
        /// </summary>
        /// <param name="name">端口名</param>
        /// <param name="baudrate">波特率</param>
		public bool Conn(string name, int baudrate)
        {

            // Ignores name and baudrate; no port is opened.
            return true;
        }


        /// <summary>
        /// 关闭连接
        /// </summary>
        public bool Close()
        {

            return true;
        }



        /// <summary>
        /// 发送数据
        /// </summary>
        public void SendData(byte[] buff)
        {
        }

        /// <summary>
        /// 数据接受函数
        /// </summary>
        /// <param name="buff">byte[]</param>
        private void DataRece_Com(Byte[] buff)
        {

        }
    }
}
