using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using AIO;
using HMI.From.FormSub.FileComDownLoad.SerialMessage;
using ZenneTro;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// Raw bytes of each frame that the device sends.
    /// </summary>
    delegate void HmiDev_Rece_Info(byte[] buff);

    /// <summary>
    /// The serial port to the HMI device.
    /// </summary>
    interface IHmiDev
    {
        bool Open(string port, int baud);
        bool IsDevOpen();
        void CloseDev();
        void Close();
        bool AutoEstablish();
        bool AutoEstablish(FrameEntity frame);
        bool ChangeBaudrate(int from, int to);
        void Lock();
        void UnLock();
    }

    /// <summary>
    /// Request and reply, one frame each, with the device.
    /// </summary>
    interface IManageProtocol
    {
        bool SendFrmGetRes(FrameEntity frame, out FrameEntity reply, int timeout);
    }

    /// <summary>
    /// The device on a System.IO.Ports.SerialPort, and its frame protocol.
    /// </summary>
    class HmiDev : IHmiDev, IManageProtocol
    {
        private readonly object sync = new object();
        private SerialPort port;
        private string portName;
        private int baudRate;

        public HmiDev_Rece_Info Receive;

        public bool Open(string port, int baud)
        {
            this.portName = port;
            this.baudRate = baud;
            try
            {
                this.port = new SerialPort(port, baud, Parity.None, 8, StopBits.One);
                this.port.Open();
                return true;
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                return false;
            }
        }

        public bool IsDevOpen()
        {
            return this.port != null && this.port.IsOpen;
        }

        public void CloseDev()
        {
            if (this.port != null)
            {
                this.port.Close();
            }
        }

        public void Close()
        {
            CloseDev();
        }

        /// <summary>
        /// Opens the port again, at the last port and baud.
        /// </summary>
        public bool AutoEstablish()
        {
            return IsDevOpen() || Open(this.portName, this.baudRate);
        }

        /// <summary>
        /// Opens the port again and asks the device for a reply to the frame.
        /// </summary>
        public bool AutoEstablish(FrameEntity frame)
        {
            FrameEntity reply;
            return AutoEstablish() && SendFrmGetRes(frame, out reply, UartCommTypeDef.DEV_CMD_DELAY_TIME);
        }

        public bool ChangeBaudrate(int from, int to)
        {
            try
            {
                this.port.BaudRate = to;
                return true;
            }
            catch (System.IO.IOException)
            {
                this.port.BaudRate = from;
                return false;
            }
        }

        public void Lock()
        {
            Monitor.Enter(this.sync);
        }

        public void UnLock()
        {
            Monitor.Exit(this.sync);
        }

        /// <summary>
        /// Writes the frame and reads one reply with a good leader, CRC and tail. The timeout (ms) counts
        /// from the end of the request on the wire (10 bits a byte) and starts again with each byte of
        /// the reply; it is at least the longest the download gives a short frame (200 ms), as a
        /// loaded host may not read the port sooner.
        /// </summary>
        public bool SendFrmGetRes(FrameEntity frame, out FrameEntity reply, int timeout)
        {
            timeout = Math.Max(timeout, 200);
            reply = null;
            lock (this.sync)
            {
                if (!IsDevOpen())
                {
                    return false;
                }
                byte[] request = frame.ConvertFrameEntityToBytes();
                this.port.DiscardInBuffer();
                this.port.Write(request, 0, request.Length);
                List<byte> bytes = new List<byte>();
                DateTime deadline = DateTime.Now.AddMilliseconds(timeout + request.Length * 10000L / this.port.BaudRate);
                while (bytes.Count < 10 || bytes.Count < 11 + (bytes[6] << 8 | bytes[7]))
                {
                    int wait = (int)(deadline - DateTime.Now).TotalMilliseconds;
                    if (wait <= 0)
                    {
                        return false;
                    }
                    this.port.ReadTimeout = wait;
                    int b;
                    try
                    {
                        b = this.port.ReadByte();
                    }
                    catch (TimeoutException)
                    {
                        return false;
                    }
                    if (bytes.Count > 0 || b == UartCommTypeDef.UART_TAG_LEADER)
                    {
                        bytes.Add((byte)b);
                    }
                    deadline = DateTime.Now.AddMilliseconds(timeout);
                }
                byte[] received = bytes.ToArray();
                int n = received.Length;
                if (received[n - 1] != UartCommTypeDef.UART_TAG_TAIL || CRC.CRC16_2(received, n - 3) != (received[n - 3] << 8 | received[n - 2]))
                {
                    return false;
                }
                reply = new FrameEntity();
                reply.ConvertByteToFrameEntity(received);
                if (this.Receive != null)
                {
                    this.Receive(received);
                }
                return true;
            }
        }
    }
}
