// Stand-in for FabulaTech's Virtual Serial Port Control (a Windows driver and its .NET control),
// which no registry serves. A virtual port is a Linux pseudo-terminal pair: the emulator holds the
// master, and the port's name is a symbolic link to the slave, a path that the host program opens
// as its serial port. Bytes really pass both ways; the port tells when the host opens and closes
// its end and when bytes arrive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace FabulaTech.VSPC
{
    public enum FTVSPCDataBits
    {
        Five,
        Six,
        Seven,
        Eight
    }

    public enum FTVSPCParity
    {
        None,
        Odd,
        Even
    }

    public enum FTVSPCStopBits
    {
        One,
        Two
    }

    /// <summary>
    /// A virtual serial port. Created by FTVSPCControl it is a link (a pty pair); created on its
    /// own it watches the link named ComNameList[0] and, once opened, reads and writes that link.
    /// </summary>
    public class FTVSPCPort
    {
        public delegate void dOnOpenHandler(uint pid, string path);
        public delegate void dOnCloseHandler();
        public delegate void dOnBaudRateHandler(uint value);
        public delegate void dOnDataBitsHandler(FTVSPCDataBits value);
        public delegate void dOnParityHandler(FTVSPCParity value);
        public delegate void dOnStopBitsHandler(FTVSPCStopBits value);
        public delegate void dOnRxCharHander();

        /// <summary>
        /// Raised on the port's own thread when the host opens its end.
        /// </summary>
        public event dOnOpenHandler OnOpen;
        public event dOnCloseHandler OnClose;
        public event dOnBaudRateHandler OnBaudRate;
        public event dOnDataBitsHandler OnDataBits;
        public event dOnParityHandler OnParity;
        public event dOnStopBitsHandler OnStopBits;
        /// <summary>
        /// Raised on the port's own thread while bytes from the host wait to be read.
        /// </summary>
        public event dOnRxCharHander OnRxChar;

        /// <summary>
        /// Rates the pty accepts, with their termios speed codes.
        /// </summary>
        private static readonly Dictionary<uint, uint> Speeds = new Dictionary<uint, uint>
        {
            { 9600, 13 }, { 19200, 14 }, { 38400, 15 }, { 57600, 4097 }, { 115200, 4098 }
        };

        /// <summary>
        /// The names offered to the host program: paths in the temporary folder.
        /// </summary>
        public string[] ComNameList { get; } = { Path.Combine(Path.GetTempPath(), "vspc", "COM1") };

        public uint[] BaudRateList
        {
            get { return Speeds.Keys.ToArray(); }
        }

        public string LongPortName { get; private set; }

        public string PortName { get; set; }

        /// <summary>
        /// The master of the pty pair, -1 once the link is deleted; only a link has one.
        /// </summary>
        internal int Master = -1;

        /// <summary>
        /// The link this port reads and writes, once opened.
        /// </summary>
        private FTVSPCPort link;
        private volatile bool closed;

        public FTVSPCPort()
        {
            new Thread(Watch) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A new link: a pty pair whose slave, made raw, is linked at name.
        /// </summary>
        internal static FTVSPCPort CreateLink(string name)
        {
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                return null;
            }
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave is opened once to make it raw; after it is closed, the master reports a
            // hang-up until the host opens it.
            int fd = open(slave, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[64];
            tcgetattr(fd, termios);
            cfmakeraw(termios);
            tcsetattr(fd, 0, termios);
            close(fd);
            Directory.CreateDirectory(Path.GetDirectoryName(name));
            File.Delete(name);
            symlink(slave, name);
            FTVSPCPort port = new FTVSPCPort { LongPortName = name, PortName = name, Master = master };
            port.link = port;
            return port;
        }

        internal void DeleteLink()
        {
            this.closed = true;
            close(this.Master);
            this.Master = -1;
            File.Delete(this.LongPortName);
        }

        private void Watch()
        {
            bool hostOpen = false;
            while (!this.closed)
            {
                FTVSPCPort target = this.IsOpen() ? this.link : FTVSPCControl.Find(this.ComNameList[0]);
                int master = target == null ? -1 : target.Master;
                if (master >= 0)
                {
                    short events = Poll(master);
                    if ((events & POLLHUP) == 0 && !hostOpen)
                    {
                        hostOpen = true;
                        // The pid of the host program is not known here.
                        this.OnOpen?.Invoke(0, target.LongPortName);
                    }
                    else if ((events & POLLHUP) != 0 && hostOpen)
                    {
                        hostOpen = false;
                        this.OnClose?.Invoke();
                    }
                    if (target == this.link && (events & POLLIN) != 0)
                    {
                        this.OnRxChar?.Invoke();
                    }
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Opens the link named linkName with the given line settings; the timeouts do not apply,
        /// reads take what is there.
        /// </summary>
        public void Open(string linkName, string comName, int flowControl, uint baudRate, FTVSPCDataBits dataBits, FTVSPCParity parity, FTVSPCStopBits stopBits,
            int readInterval, int readTotal, int writeMultiplier, int writeTotal)
        {
            FTVSPCPort target = FTVSPCControl.Find(linkName);
            if (target == null)
            {
                throw new IOException("no virtual port " + linkName);
            }
            // The master and the slave share one termios: the host sees the same settings.
            byte[] termios = new byte[64];
            tcgetattr(target.Master, termios);
            cfsetspeed(termios, Speeds[baudRate]);
            uint cflag = BitConverter.ToUInt32(termios, 8) & ~(CSIZE | PARENB | PARODD | CSTOPB);
            cflag |= (uint)dataBits << 4;
            cflag |= parity == FTVSPCParity.None ? 0 : parity == FTVSPCParity.Odd ? PARENB | PARODD : PARENB;
            cflag |= stopBits == FTVSPCStopBits.Two ? CSTOPB : 0;
            BitConverter.GetBytes(cflag).CopyTo(termios, 8);
            tcsetattr(target.Master, 0, termios);
            this.link = target;
        }

        public bool IsOpen()
        {
            return this.link != null && this.link.Master >= 0;
        }

        /// <summary>
        /// Lets go of the link and stops watching.
        /// </summary>
        public void Close()
        {
            this.closed = true;
            this.link = null;
        }

        public int InBufferCount()
        {
            int count = 0;
            return this.IsOpen() && ioctl(this.link.Master, FIONREAD, ref count) == 0 ? count : 0;
        }

        public int Read(ref byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            int n = read(this.link.Master, data, (IntPtr)count);
            if (n < 0)
            {
                throw new IOException("read failed on " + this.link.LongPortName);
            }
            Array.Copy(data, 0, buffer, offset, n);
            return n;
        }

        public void Write(byte[] buffer)
        {
            this.WriteByteArray(buffer, 0, buffer.Length);
        }

        public int ReadBufferSize
        {
            get { return this.InBufferCount(); }
        }

        public object ReadByteArray(int count)
        {
            byte[] data = new byte[count];
            Array.Resize(ref data, this.Read(ref data, 0, count));
            return data;
        }

        public void WriteByteArray(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            if (!this.IsOpen() || write(this.link.Master, data, (IntPtr)count) != count)
            {
                throw new IOException("write failed on " + this.link?.LongPortName);
            }
        }

        private static short Poll(int fd)
        {
            long[] fds = { (uint)fd | ((long)POLLIN << 32) };
            return poll(fds, 1, 0) > 0 ? (short)(fds[0] >> 48) : (short)0;
        }

        private const int O_RDWR = 2, O_NOCTTY = 0x100, FIONREAD = 0x541B;
        private const short POLLIN = 1, POLLHUP = 0x10;
        private const uint CSIZE = 0x30, CSTOPB = 0x40, PARENB = 0x100, PARODD = 0x200;

        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int symlink(string target, string path);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int cfsetspeed(byte[] termios, uint speed);
        [DllImport("libc")] private static extern int poll(long[] fds, uint count, int timeout);
        [DllImport("libc")] private static extern int ioctl(int fd, int request, ref int count);
        [DllImport("libc")] private static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int write(int fd, byte[] buffer, IntPtr count);
    }
}
