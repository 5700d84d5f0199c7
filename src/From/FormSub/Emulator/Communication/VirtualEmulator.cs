/*
 * Bridges two virtual UARTs of the VSP driver to the ICommunication events. Conn starts both UARTs
 * and marks the object open, while Close only clears that flag. Buffers from UART one go out as
 * raw bytes or as text, depending on the shared EmulatorFrame.Hex flag. Buffers from UART two go
 * out raw, each along with a connection signal. SendData writes every buffer to both handles.
 */
using FabulaTech.VSP;
using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace HMI.From.FormSub.Emulator.Communication
{
    class VirtualEmulator : ICommunication
    {
        /// <summary>
        /// vsp框架
        /// </summary>
        Int32 uartsendDelegate;
        Int32 uartsendDelegate2;
        /// <summary>
        /// 数据发送事件
        /// virtualemulator_tool vsp虚拟串口工具 数据发送事件给外部API
        /// </summary>
        
        public event Action<byte[]> DataReceived;
        /// <summary>
        /// 串口工具二，与IDE串口2相通
        /// 串口工具数据发送事件给外部API型
        /// </summary>
        public event Action<byte[]> DataReceived2;

        //是否连接
        public event Action<bool> OnConn;
        //字符串回调
        public event Action<string> StrReceived;

        public VirtualEmulator()
        {
            
        }

        public void InitEmulator()
        {
            
                VspDriverApi.usart1_init();
            VspDriverApi.usart2_init();
        }

        /// <summary>
        /// 串口工具数据接收来自于C#后台 C#后台串flash 和 C#前台串flash 串口工具一数据接收回调
        /// </summary>
        private Int32 ReceData(IntPtr ptr, uint len)
        {
           
            // A buffer is taken only when the pointer is non-null and len is between 1 and
            // 0xFFFFFF, which keeps the (Int32) cast positive; the result is 0 either way.
            if (ptr != IntPtr.Zero&&len>0&&len<0x1000000)
            {
                // Exceptions from copying or from subscribers are swallowed here.
                try {
                    Byte[] buff = new Byte[len];
                    System.Runtime.InteropServices.Marshal.Copy(ptr, buff, 0, (Int32)len);
                    // With Hex false the bytes are decoded with the system default code page and
                    // raised as a string instead.
                    if (EmulatorFrame.Hex)
                    {
                        DataReceived?.Invoke(buff);

                    }
                    else
                    {
                       
                        StrReceived?.Invoke(Encoding.Default.GetString(buff));
                    }
                }
                catch { }
               
                
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// 串口工具数据接收来自于C#后台 C#后台串flash 和 C#前台串flash 串口工具二数据接收回调并向外回调
        /// </summary>
        private Int32 ReceData2(IntPtr ptr, uint len)
        {
            if(ptr != IntPtr.Zero && len > 0 && len < 0x1000000)
            {
                Byte[] buff = new Byte[len];
                System.Runtime.InteropServices.Marshal.Copy(ptr, buff, 0, (Int32)len);

                // Each valid buffer reports true before being forwarded, and a null or empty one
                // reports false; there is no try/catch here, so subscriber exceptions reach the
                // caller.
                OnConn?.Invoke(true);

                DataReceived2?.Invoke(buff);

                return 0;
            }

            OnConn?.Invoke(false);

            return 0;
        }

        /// <summary>
        /// 串口工具1发送数据
        /// </summary>
        /// <param name="buff"></param>
        public void SendData(byte[] buff)
        {
            
            // The same buffer is written to both handles, first then second.
            VspDriverApi.COMWRITE(uartsendDelegate, buff, (uint)(buff.Length), 0);
            VspDriverApi.COMWRITE(uartsendDelegate2, buff, (uint)(buff.Length), 0);
        }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// Starts both virtual UARTs; name and baudrate do not apply to them.
        /// </summary>
        public bool Conn(string name, int baudrate)
        {
            // Every Conn call reruns both init calls.
            InitEmulator();
            IsOpen = true;
            return true;
        }

        public bool Close()
        {
            // Nothing here stops the UARTs.
            IsOpen = false;
            return true;
        }
    }
}
