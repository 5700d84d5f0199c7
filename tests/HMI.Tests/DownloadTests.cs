/*
 * Runs the serial download window end to end over a socat pty pair, with or without a Python
 * script answering on the device end, and also checks frame encoding, the CRC, hex text, HTTP
 * fetching and the stream parser. Download opens the window from the main menu and starts a 100 ms
 * WinForms timer. The timer answers message boxes, types the port and clicks Download, then reads
 * the log once the background worker is idle. Line puts itself into the ComDownFile's private
 * protocol field, so a test can drop or break chosen frames and record the requests. Private
 * members are reached by reflection through TestSupport's Field and Call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AIO;
using HMI.Conn;
using HMI.DataStructure;
using HMI.From.FormSub.FileComDownLoad;
using HMI.From.FormSub.Emulator.Communication;
using HMI.From.FormSub.FileComDownLoad.SerialMessage;
using HMI.From.FormSub.FileComDownLoad.SerialMessage.Frame;
using HMI.Utils;
using Xunit;
using ZenneTro;
using ZenneTro.ProjectInfo;
using static HMI.Tests.TestSupport;
using Timer = System.Windows.Forms.Timer;

namespace HMI.Tests
{
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// A pty pair (socat) with the device stand-in on its device end, or nothing there.
        /// </summary>
        sealed class DeviceLink : IDisposable
        {
            /// <summary>
            /// A fresh temp folder holds the two pty links and the Image file that the device
            /// script writes.
            /// </summary>
            public readonly string Dir = TempDir();
            private readonly List<Process> processes = new List<Process>();

            public DeviceLink(bool answer)
            {
                // Two raw ptys without echo are linked: the Host end is given to the download as
                // its port, and the "dev" end goes to the device script.
                processes.Add(Start("socat", "pty,raw,echo=0,link=" + Host + " pty,raw,echo=0,link=" + Path.Combine(Dir, "dev")));
                // The links exist only once socat has made them, so this polls every 50 ms, with
                // no time limit.
                while (!File.Exists(Host) || !File.Exists(Path.Combine(Dir, "dev")))
                {
                    Thread.Sleep(50);
                }
                // With answer false nothing reads the device end, so every request goes
                // unanswered.
                if (answer)
                {
                    // The script gets the device end and the Image path; tests check whether Image
                    // exists, and what it holds, to see what the device received.
                    processes.Add(Start("python3", Path.Combine(Repo(), "stubs", "HmiDevice", "hmi_device.py") + " " + Path.Combine(Dir, "dev") + " " + Image));
                }
            }

            public string Host => Path.Combine(Dir, "host");
            public string Image => Path.Combine(Dir, "image");

            /// <summary>
            /// Walks up from the test's base directory to the first folder that has a "stubs"
            /// subfolder; at the root GetDirectoryName gives null and Path.Combine throws.
            /// </summary>
            private static string Repo()
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                {
                    // The trailing separator is trimmed first, because GetDirectoryName of "a/b/"
                    // is "a/b" and would not move up.
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                return dir;
            }

            private static Process Start(string file, string args)
            {
                ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false };
                // A library preloaded into the test host is not passed on to socat or python3.
                info.EnvironmentVariables.Remove("LD_PRELOAD");
                return Process.Start(info);
            }

            public void Dispose()
            {
                // Only processes still running are killed, and WaitForExit makes Dispose return
                // only after each has ended.
                foreach (Process process in processes.Where(p => !p.HasExited))
                {
                    process.Kill();
                    process.WaitForExit();
                }
            }
        }

        /// <summary>
        /// The line between the download and the device, once the download has opened it: it loses the
        /// requests that lose picks (true), as a noisy line does, and keeps each request it is given.
        /// </summary>
        sealed class Line : IManageProtocol
        {
            /// <summary>
            /// Called for each frame with the download object; true drops the frame before it
            /// reaches the device.
            /// </summary>
            private readonly Func<ComDownFile, FrameEntity, bool> lose;
            private ComDownFile down;
            private IManageProtocol device;
            public readonly List<byte[]> Requests = new List<byte[]>();

            public Line(COMDownLoadForm form, Func<ComDownFile, FrameEntity, bool> lose)
            {
                this.lose = lose;
                // downFile and its protocol object are read every 100 ms until both exist; frames
                // sent before the swap do not pass through Line and are not recorded.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    down = Field<ComDownFile>(form, "downFile");
                    device = down == null ? null : Field<IManageProtocol>(down, "manageProtocal");
                    if (device != null)
                    {
                        // The timer stops first, then this Line replaces manageProtocal, and the
                        // old object is kept in device to forward to.
                        timer.Dispose();
                        typeof(ComDownFile).GetField("manageProtocal", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(down, this);
                    }
                };
                timer.Start();
            }

            public bool SendFrmGetRes(FrameEntity frame, out FrameEntity reply, int timeout)
            {
                // Each request is recorded as Func followed by Data, lost or not. For example,
                // Func 0x22 with data 0x59, type, 0 becomes {0x22, 0x59, type, 0}.
                Requests.Add(new[] { frame.Func }.Concat(frame.Data).ToArray());
                reply = null;
                // Short-circuit: the device is called only when lose returns false, so a lost
                // frame gives false with reply null; an exception thrown by lose reaches the
                // download.
                return !lose(down, frame) && device.SendFrmGetRes(frame, out reply, timeout);
            }
        }

        static bool IsBlock(FrameEntity frame)
        {
            // A data block of the update is a UART_COM frame whose first two data bytes are
            // APP_UPDATE and CHILE_CMD_UPDATE; the length check guards Data[1].
            return frame.Func == EmControlEventDef.EM_CONTROL_UART_COM && frame.Data.Length > 1
                && frame.Data[0] == EmControlDataDef.EM_COM_DATA_APP_UPDATE && frame.Data[1] == EmControlDataDef.EM_COM_CHILE_CMD_UPDATE;
        }

        public void Dispose()
        {
            // xUnit makes a new instance per test and disposes it afterwards, so the device kind
            // changed by some tests is put back after each.
            Identity.CurrentCOMDevice = COMDevice.SoltaraThree;
        }

        /// <summary>
        /// Opens the download window from the main menu, types the port and presses Download; answers
        /// every question with OK (their texts go to asked); returns the log once the download is over.
        /// </summary>
        static string Download(MainFrom main, string port, List<string> asked, Action<COMDownLoadForm> prepare = null)
        {
            // Stays null unless the timer's last branch has run before the menu click returns.
            string log = null;
            COMDownLoadForm form = null;
            // Each tick does one thing, in this order: answer an open box, else find and start the
            // window, else finish once the worker is idle.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The newest modal form other than the download window is taken as the message box
                // shown over it.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !(f is COMDownLoadForm));
                if (box != null)
                {
                    // The box's text is read from its private field before the box is closed.
                    asked.Add(Field<string>(box, "msgbox_text"));
                    // Setting DialogResult on a modal form closes it, and the code that showed the
                    // box goes on with OK.
                    box.DialogResult = DialogResult.OK;
                }
                else if (form == null)
                {
                    // prepare runs before the port is typed, so a test can empty the port list or
                    // install a Line first.
                    form = Application.OpenForms.OfType<COMDownLoadForm>().FirstOrDefault();
                    if (form != null)
                    {
                        prepare?.Invoke(form);
                        ComboBox ports = Field<ComboBox>(form, "cmb_SerialPort");
                        ports.Text = port;
                        // The Leave handler is called by hand, since no focus change happens here.
                        Call(form, "cmb_SerialPort_Leave", ports, EventArgs.Empty);
                        // Pressed once this tick is over: a message box it shows is answered by the next ticks.
                        form.BeginInvoke(new Action(Field<Button>(form, "btn_DownLoad").PerformClick));
                    }
                }
                else if (!Field<BackgroundWorker>(form, "bg_DownLoadFile").IsBusy)
                {
                    // In NoPortAsksForOne the worker never starts: one tick answers the box, and
                    // the next finds the worker idle and reads an empty log.
                    timer.Dispose();
                    log = Field<RichTextBox>(form, "rtb_Log").Text;
                    // The log is read first, because Exit closes the window.
                    Field<Button>(form, "btn_Exit").PerformClick();
                }
            };
            timer.Start();
            // The menu item is found by its text; First throws if no item has it.
            main.menuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "串口下载").PerformClick();
            return log;
        }

        [Fact]
        public void SilentDeviceFailsTheConnectionAndTheWindowStaysUsable()
        {
            using (DeviceLink device = new DeviceLink(false))
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                List<string> asked = new List<string>();
                // With no one on the device end the log ends with the cable message, no box is
                // shown and no image is written.
                Assert.EndsWith("Download Cable Connect Invalid.\n", Download(main, device.Host, asked));
                Assert.Empty(asked);
                Assert.False(File.Exists(device.Image));
            }
        }

        [Fact]
        public void NoPortAsksForOne()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                List<string> asked = new List<string>();
                // Every port is unplugged.
                Assert.Equal("", Download(main, "", asked, form =>
                {
                    // The items are copied first, so DelCom can change the list while the loop
                    // runs.
                    foreach (object port in Field<ComboBox>(form, "cmb_SerialPort").Items.Cast<object>().ToList())
                    {
                        Call(form, "DelCom", port.ToString());
                    }
                    Assert.Null(Field<ComboBox>(form, "cmb_SerialPort").SelectedItem);
                }));
                // Only the one question is asked, and the log stays empty because no download ran.
                Assert.Equal(new[] { "无串口设备！" }, asked);
            }
        }

        [Fact]
        public void LargeImageGoesWholeInBlocksAtTheirOffsets()
        {
            // Dispose puts the device kind back afterwards.
            Identity.CurrentCOMDevice = COMDevice.ETP;
            string path = Path.Combine(TempDir(), "large.atk");
            ProjectManage project = ProjectManage.New(path);
            // Longer than the four characters of a version that the device takes.
            project.Version = "V1.0.12";
            // Pages are added until the saved file is longer than 0x10000 bytes, as checked below.
            while (project.PageList.PageCount < 400)
            {
                project.PageList.AddPage(project.HBFSet);
            }
            project.Save();
            using (DeviceLink device = new DeviceLink(true))
            using (MainFrom main = ShowMain(path))
            {
                // The title is reset so that the later Contains check shows the download put the
                // project path into it.
                main.Text = "HMI";
                byte[] image = File.ReadAllBytes(path);
                Assert.True(image.Length > 0x10000);
                List<string> asked = new List<string>();
                COMDownLoadForm form = null;
                string log = Download(main, device.Host, asked, f => form = f);
                // The log shows progress as sent/total, e.g. 70000/70000 when the last block is
                // acknowledged.
                Assert.Contains(image.Length + "/" + image.Length, log);
                Assert.EndsWith("DOWN_OK\n", log);
                Assert.Equal(image, File.ReadAllBytes(device.Image));
                Assert.Contains(path, main.Text);
                Assert.Empty(asked);
                // A reply is awaited at least as long as the image takes on the line at the baud; a pty takes no time.
                ComDownFile down = Field<ComDownFile>(form, "downFile");
                // 10000 is 10 bits per byte times 1000 ms. For 100000 bytes at 115200 baud:
                // 1000000000 / 115200 = 8680 ms. The long keeps 300000 * 10000 from overflowing
                // int.
                Assert.True((int)Call(down, "GetTimeOut", image.Length) > image.Length * 10000L / down.BaudRate);
            }
        }

        [Fact]
        public void LostBlockIsSentAgain()
        {
            using (DeviceLink device = new DeviceLink(true))
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // The lambda is true only for the first block, and sets lost while doing so, so
                // every later block and the resend get through.
                bool lost = false;
                List<string> asked = new List<string>();
                // The first block never reaches the device.
                Assert.EndsWith("DOWN_OK\n", Download(main, device.Host, asked, form => new Line(form, (down, frame) => IsBlock(frame) && !lost && (lost = true))));
                Assert.Equal(File.ReadAllBytes(main.Project.ProjectPath), File.ReadAllBytes(device.Image));
            }
        }

        [Theory]
        [InlineData("no app info")]
        [InlineData("port error")]
        [InlineData("exit")]
        public void FaultBeforeTheImageIsWholeFailsTheDownload(string fault)
        {
            using (DeviceLink device = new DeviceLink(true))
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                List<string> asked = new List<string>();
                string log = Download(main, device.Host, asked, form => new Line(form, (down, frame) =>
                {
                    if (fault == "no app info")
                    {
                        // Drops every frame whose Func equals this constant, so the exchange that
                        // uses it never gets a reply.
                        return frame.Func == EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY;
                    }
                    if (IsBlock(frame) && fault == "port error")
                    {
                        // Thrown from inside SendFrmGetRes on the first block, as a failing port
                        // would.
                        throw new IOException("The port is gone.");
                    }
                    if (IsBlock(frame))
                    {
                        // The operator asks to stop.
                        down.SetExitFlag(true);
                    }
                    return false;
                }));
                // Each of the three faults leaves the log ending in ERR and writes no image.
                Assert.EndsWith("ERR\n", log);
                Assert.False(File.Exists(device.Image));
            }
        }

        [Fact]
        public void MissingImageIsReported()
        {
            using (DeviceLink device = new DeviceLink(true))
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // The project's file is gone from the disk while the project is open.
                File.Delete(main.Project.ProjectPath);
                List<string> asked = new List<string>();
                // The log names the missing file.
                Assert.Contains(Path.GetFileName(main.Project.ProjectPath), Download(main, device.Host, asked));
                Assert.False(File.Exists(device.Image));
            }
        }

        [Fact]
        public void SameApplicationTakesTheWholeInitCommand()
        {
            using (DeviceLink device = new DeviceLink(true))
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // The device holds the project's own application (1.0).
                main.Project.Edge.Version = 1.0;
                Line line = null;
                List<string> asked = new List<string>();
                Assert.EndsWith("DOWN_OK\n", Download(main, device.Host, asked, form => line = new Line(form, (down, frame) => false)));
                // Exactly one question is asked when the applications match.
                Assert.Equal(new[] { "DownloadModelNotChanged" }, asked);
                // xUnit compares byte arrays by content here: the firmware type request was sent
                // as Func 0x22 with three data bytes.
                Assert.Contains(new byte[] { 0x22, 0x59, EmControlLEVELCommonValueDef.EM_SYS_EVENT_FIRMWARE_TYPE_REQ, 0 }, line.Requests);
                // The init command went out with all its data bytes, not cut short.
                Assert.Contains(new byte[] { EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, 8, EmControlDataDef.EM_COM_HOST_INIT_MC_CHILD, 4, EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST }, line.Requests);
            }
        }

        [Fact]
        public void UnchangedImageAsksOnce()
        {
            using (DeviceLink device = new DeviceLink(true))
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // An image that already carries its own head after the first 28 bytes.
                byte[] head = { EmControlDataDef.EM_COM_DATA_SET_HOST_TO_SOLTARA_MY, EmControlDataDef.EM_SYS_EVENT_FM_HEAD_INFO_REQ, 0, 0, 0, 38, 0, 0, 0, 1 };
                // 28 zero bytes followed by the 10-byte head make up the project file the download
                // reads.
                File.WriteAllBytes(main.Project.ProjectPath, new byte[28].Concat(head).ToArray());
                List<string> asked = new List<string>();
                Assert.EndsWith("DOWN_OK\n", Download(main, device.Host, asked));
                // The unchanged image is asked about once and then still downloaded.
                Assert.Equal(new[] { "UnChanged_NeedDown" }, asked);
            }
        }

        [Fact]
        public void LowVersionDeviceTakesTheDownload()
        {
            // Dispose puts the device kind back afterwards.
            Identity.CurrentCOMDevice = COMDevice.Soltara;
            using (DeviceLink device = new DeviceLink(true))
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                List<string> asked = new List<string>();
                Assert.EndsWith("DOWN_OK\n", Download(main, device.Host, asked));
                Assert.Equal(File.ReadAllBytes(main.Project.ProjectPath), File.ReadAllBytes(device.Image));
                // The device's application (1.0) is not the project's (0): asked before and after.
                Assert.Equal(new[] { "DownloadModelNotChanged", "DownloadModelNotChanged" }, asked);
            }
        }

        [Fact]
        public void FrameRoundTripCarriesItsCrc()
        {
            // "123456789" is the usual check input for a CRC16.
            Assert.Equal(0x4B37, CRC.CRC16_2(System.Text.Encoding.ASCII.GetBytes("123456789"), 9));
            FrameEntity frame = new FrameEntity { Addr = 0xFF, Func = 0x30, Seq = 2, Data_len = 3, Data = new byte[] { 1, 2, 3 } };
            byte[] bytes = frame.ConvertFrameEntityToBytes();
            // Data_len 3 appears as 0, 3, high byte first, ahead of the three data bytes.
            Assert.Equal(new byte[] { 0xAA, 0, 7, 0xFF, 0x30, 2, 0, 3, 1, 2, 3 }, bytes.Take(11));
            ushort crc = CRC.CRC16_2(bytes, 11);
            // The CRC over the first 11 bytes follows, high byte first, and 0x55 ends the 14-byte
            // frame.
            Assert.Equal(new byte[] { (byte)(crc >> 8), (byte)crc, 0x55 }, bytes.Skip(11));
            FrameEntity parsed = new FrameEntity();
            parsed.ConvertByteToFrameEntity(bytes);
            Assert.Equal(new object[] { (byte)0xFF, (byte)0x30, (byte)2, (ushort)3, crc }, new object[] { parsed.Addr, parsed.Func, parsed.Seq, parsed.Data_len, parsed.Crc16 });
            Assert.Equal(frame.Data, parsed.Data);
            // A frame cut after 12 bytes, inside its CRC, is rejected.
            Assert.Throws<ArgumentException>(() => parsed.ConvertByteToFrameEntity(bytes.Take(12).ToArray()));
        }

        [Fact]
        public void HexTextSplitsBackIntoItsBytes()
        {
            string hex = BufferUtil.StrToHexStr_Str("A\n");
            // Each character becomes two bytes, low byte first: 'A' gives 41 00 and '\n' gives 0A
            // 00.
            Assert.Equal("41000A00", hex);
            // Going back, each byte becomes a character, so the zero high bytes come back as NUL
            // characters.
            Assert.Equal("A\0\n\0", BufferUtil.HexStrToStr_Str(hex));
            Assert.Equal(new[] { "A", "\0", "\n", "\0" }, BufferUtil.HexStrToStr(hex));
        }

        /// <summary>
        /// A server on a loopback port that answers each request in turn with its head and body
        /// bytes, then closes the connection.
        /// </summary>
        static Thread Serve(TcpListener server, params string[] answers)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    foreach (string answer in answers)
                    {
                        // One connection is accepted per answer, in the given order.
                        using (TcpClient client = server.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            // The request is read once and not looked at.
                            stream.Read(new byte[4096], 0, 4096);
                            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(answer);
                            // Disposing the client after the write closes the connection, which
                            // ends the body.
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                catch (SocketException)
                {
                    // The server stopped before every answer was asked for.
                }
            });
            thread.Start();
            return thread;
        }

        [Fact]
        public void RemoteFileComesWholeOrNotAtAllAndAMissingFileIsNoCrash()
        {
            // Port 0 lets the system pick a free port, which the URL then reads back from
            // LocalEndpoint.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/update.bin";
            string head = "HTTP/1.1 200 OK\r\nContent-Length: 1000\r\nConnection: close\r\n\r\n";
            string missing = "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
            // The answers are a whole 1000-byte body, a body 10 bytes short of its Content-Length,
            // and two 404s for UrlIsExist and the async call.
            Thread thread = Serve(server, head + new string('x', 1000), head + new string('x', 990), missing, missing);
            try
            {
                string info = null;
                Assert.Equal(1000, RemoteFileAPI.GetUrlFileToBytes(url, ref info).Length);
                // The connection ended 10 bytes short.
                Assert.Null(RemoteFileAPI.GetUrlFileToBytes(url, ref info));
                // UrlIsExist is private and static; the 404 answer makes it false.
                Assert.False((bool)typeof(RemoteFileAPI).GetMethod("UrlIsExist", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { url }));
                // The answer comes on a pool thread, where an exception would end the program.
                RemoteFileAPI.GetUrlFileToStringArrayAsyn(url);
                // Join waits until the fourth connection has been served; Sleep leaves time for
                // the pool thread to handle the 404 while the test still runs.
                thread.Join();
                Thread.Sleep(1000);
            }
            finally
            {
                // If answers are still pending, Stop makes AcceptTcpClient throw, which Serve
                // catches, so its thread ends.
                server.Stop();
            }
        }

        [Fact]
        public void ParserKeepsFramesAcrossChunks()
        {
            // The parser takes frames that start with these master and slave addresses, and they
            // are static, so they are set first.
            MessageCMD.FrameMasterAddr = 0xA5;
            MessageCMD.FrameSlaveAddr = 0x01;
            List<FrameEntity> frames = new List<FrameEntity>();
            ManageProtocal parser = new ManageProtocal { ReceFrame = frames.Add };
            // Address, action, function, sequence, data length, data, CRC.
            byte[] first = { 0xA5, 0x01, 0x02, 0x30, 0x00, 0x05, 0x00, 0x02, 0x11, 0x22, 0x12, 0x34 };
            byte[] second = { 0xA5, 0x01, 0x02, 0x31, 0x00, 0x06, 0x00, 0x01, 0x33, 0x56, 0x78 };
            // The first frame ends in the next chunk, which also holds the second and the start of a third.
            parser.AddData(first.Take(4).ToArray());
            parser.AddData(first.Skip(4).Concat(second).Concat(first.Take(6)).ToArray());
            parser.AddData(first.Skip(6).ToArray());
            // Each frame is shown as function, sequence (0x00 0x05 gives 5), data and CRC (0x12
            // 0x34 gives 1234), and all three frames come out whole, in order.
            Assert.Equal(new[] { "30 5 11-22 1234", "31 6 33 5678", "30 5 11-22 1234" }, frames.Select(f => $"{f.FuncCode:X2} {f.Sequence} {BitConverter.ToString(f.Data)} {f.Crc:X4}"));
        }
    }
}
