using FabulaTech.VSPC;
using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;
using System;
using System.Windows.Forms;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// Serial link backed by one FabulaTech virtual port named "USART1". Received bytes always go
    /// out raw on DataReceived; DataReceived2, OnConn and StrReceived are never raised here.
    /// </summary>
    internal class VSPDComEmulator : ICommunication
    {
        /// <summary>
        /// vspd 控件
        /// </summary>
        private FTVSPCControl fTVSPCControl;
        /// <summary>
        /// 上一帧参数
        /// </summary>
        private FTVSPCPort ftvspcPort;
        /// <summary>
        /// 数据发送事件
        /// virtualemulator_tool vsp虚拟串口工具 数据发送事件给外部API
        /// </summary>

        public event Action<byte[]> DataReceived;

        /// <summary>
        /// 串口工具数据发送事件给外部API
        /// </summary>
        public event Action<byte[]> DataReceived2;

        public event Action<bool> OnConn;

        public event Action<string> StrReceived;

        public VSPDComEmulator(FTVSPCControl fTVSPCControl)
        {
            this.fTVSPCControl = fTVSPCControl;

        }

        /// <summary>
        /// 初始化串口
        /// This method is responsible for initializing a port and create one if its is not present.
        /// </summary>
        private void InitftvspcPort()
        {
            // If several ports carry the long name "USART1", the last one in the list wins.
            foreach (FTVSPCPort port in fTVSPCControl.GetPorts())
            {
                if (port.LongPortName == "USART1")
                    ftvspcPort = port;
            }
            //Set port parameters if there is no port with defined name
            if (ftvspcPort == null)
            {

                //Create virtual port with the name entered .
                if (fTVSPCControl.CreatePort("USART1"))
                {
                    // The new port is the one of that name, wherever the list holds it.
                    ftvspcPort = fTVSPCControl.GetPorts().Find(port => port.LongPortName == "USART1");
                    ftvspcPort.PortName = "USART1";
                    MessageBox.Show("Port with name is Created");
                    // Save is called only after creating a port, so the new configuration is kept
                    // by the control.
                    fTVSPCControl.Save();

                }

            }
            // A port found or made gets the handlers; ftvspcPort_OnRxChar is the sole source of
            // DataReceived.
            if (ftvspcPort != null)
            {
                ftvspcPort.OnOpen += ftvspcPort_OnOpen;
                ftvspcPort.OnClose += ftvspcPort_OnClose;
                ftvspcPort.OnBaudRate += ftvspcPort_OnBaudRate;
                ftvspcPort.OnDataBits += ftvspcPort_OnDataBits;
                ftvspcPort.OnParity += ftvspcPort_OnParity;
                ftvspcPort.OnStopBits += ftvspcPort_OnStopBits;
                ftvspcPort.OnRxChar += ftvspcPort_OnRxChar;
            }

        }

        private void ftvspcPort_OnOpen(UInt32 pid, string Path)
        {

        }

        private void ftvspcPort_OnClose()
        {

        }

        private void ftvspcPort_OnBaudRate(UInt32 Value)
        {

        }

        private void ftvspcPort_OnDataBits(FTVSPCDataBits Value)
        {

        }

        private void ftvspcPort_OnParity(FTVSPCParity Value)
        {

        }

        private void ftvspcPort_OnStopBits(FTVSPCStopBits Value)
        {

        }

        /// <summary>
        /// This method is responsible for receiving characters.
        ///       your actions on incoming characters will be here.
        /// </summary>
        private void ftvspcPort_OnRxChar()
        {
            // Reads whatever is buffered at the moment the event fires. An empty buffer raises no
            // event.
            if (ftvspcPort.ReadBufferSize > 0)
            {
                byte[] data = (byte[])ftvspcPort.ReadByteArray(ftvspcPort.ReadBufferSize);
                try
                {
                    // Exceptions from subscribers are swallowed so they do not escape into the
                    // port's event callback.
                    DataReceived?.Invoke(data);
                }
                catch { }

            }


        }

        private void ftvspcSendData(byte[] buff)
        {
            // Throws if no port has been assigned yet, because ftvspcPort stays null until
            // InitftvspcPort finds or creates one.
            ftvspcPort.WriteByteArray(buff, 0, buff.Length);
        }



        public bool CreatCom(string portName)
        {
            return true;
        }

        public bool DelCom(string portName)
        {
            return true;
        }


        public void SendData(byte[] buff)
        {
            ftvspcSendData(buff);
        }

        public bool IsOpen
        {
            get { return ftvspcPort != null && ftvspcPort.IsOpen(); }
        }

        /// <summary>
        /// Finds or makes the port "USART1"; name and baudrate do not apply to it.
        /// </summary>
        public bool Conn(string name, int baudrate)
        {
            InitftvspcPort();
            return ftvspcPort != null;
        }

        public bool Close()
        {
            ftvspcPort?.Close();
            return true;
        }

    }
}
