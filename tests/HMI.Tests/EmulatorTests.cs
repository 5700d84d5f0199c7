/*
 * Drives the HMI designer's emulator window end to end. Each test opens it from the main window's
 * menu over a demo project copy, then plays the other ends of its links. A libc-level host program
 * sits on the virtual serial port, and an in-memory device replaces the protocol's link. Byte
 * frames are built with the same start, length, sum and tail layout the emulator parses. Every
 * wait pumps the UI message loop, since the window, its ports and the test all share one thread.
 * WithEmulator closes the emulator's dock panel afterwards, so its settings save and link cleanup
 * run after every test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using HMI.From.FormCM.FormCMSysTem;
using HMI.From.FormSub;
using HMI.From.FormSub.Emulator.Communication;
using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;
using HMI.MyControl.MyComboBoxControl;
using HMI.Protocol;
using Xunit;
using ZenneTro;
using ZenneTro.FunctionInterface;
using ZenneTro.ProjectInfo;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    /// <summary>
    /// The tests share no state; each opens its own main window on its own copy of the demo
    /// project.
    /// </summary>
    public class EmulatorTests
    {
        /// <summary>
        /// The host program on the emulator's virtual port: it opens the link as any program opens
        /// a serial device, and reads while the window goes on working.
        /// </summary>
        private sealed class Host : IDisposable
        {
            /// <summary>
            /// Descriptor from libc open; a negative value fails the constructor's assertion, so
            /// every other method can assume a valid descriptor.
            /// </summary>
            private readonly int fd;

            public Host(string path)
            {
                // The flags value is passed to libc unchanged; the emulator's side must already
                // exist at this path, which Connect ensures by creating the link first.
                fd = open(path, 0x102);
                Assert.True(fd >= 0, "open " + path);
            }

            public void Write(params byte[] data)
            {
                write(fd, data, (IntPtr)data.Length);
            }

            /// <summary>
            /// Returns whatever arrives within five seconds, which may be fewer or more bytes than
            /// count, so callers compare the whole result to detect short or extra output.
            /// </summary>
            public byte[] Read(int count)
            {
                List<byte> data = new List<byte>();
                byte[] buff = new byte[4096];
                DateTime end = DateTime.Now.AddSeconds(5);
                while (data.Count < count && DateTime.Now < end)
                {
                    // The long packs a pollfd: the descriptor in the low 32 bits and an events
                    // value of 1 in the next 16 bits; poll writes its result into the top 16 bits.
                    long[] fds = { (uint)fd | (1L << 32) };
                    // Waits at most 10 ms per round, so the loop returns to pumping messages
                    // quickly.
                    if (poll(fds, 1, 10) > 0)
                    {
                        // Takes only as many bytes as read reports; a negative result from read
                        // makes Take yield nothing.
                        data.AddRange(buff.Take(read(fd, buff, (IntPtr)buff.Length)));
                    }
                    // The emulator answers on this same thread, so without pumping here no reply
                    // could ever arrive.
                    Application.DoEvents();
                }
                return data.ToArray();
            }

            /// <summary>
            /// The termios speed code and c_cflag of the line.
            /// </summary>
            public uint[] Line()
            {
                byte[] termios = new byte[64];
                tcgetattr(fd, termios);
                // c_cflag is the third 32-bit field of termios, hence offset 8; the speed comes
                // from libc so the test needn't know where it is stored.
                return new[] { cfgetospeed(termios), BitConverter.ToUInt32(termios, 8) };
            }

            public void Dispose()
            {
                close(fd);
            }

            [DllImport("libc")] private static extern int open(string path, int flags);
            [DllImport("libc")] private static extern int close(int fd);
            [DllImport("libc")] private static extern int read(int fd, byte[] buffer, IntPtr count);
            [DllImport("libc")] private static extern int write(int fd, byte[] buffer, IntPtr count);
            [DllImport("libc")] private static extern int poll(long[] fds, uint count, int timeout);
            [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
            [DllImport("libc")] private static extern uint cfgetospeed(byte[] termios);
        }

        /// <summary>
        /// The device end of the emulator's protocol, as the test plays it.
        /// </summary>
        private sealed class Device : ICommunication
        {
            /// <summary>
            /// Every frame the protocol sends is kept here in order, so tests can index it by send
            /// order.
            /// </summary>
            public List<byte[]> Sent = new List<byte[]>();
            public event Action<byte[]> DataReceived;
            public event Action<byte[]> DataReceived2;
            public event Action<bool> OnConn;
            public bool IsOpen => true;
            public void SendData(byte[] buff) => Sent.Add(buff);
            public bool Conn(string name, int baudrate) => true;
            public bool Close() => true;
        }

        /// <summary>
        /// Polls the condition for up to five seconds, pumping messages and sleeping 10 ms between
        /// tries, then asserts it once more so a timeout fails the test.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// The emulator opened from the main window's menu, once it has started.
        /// </summary>
        private static FormEmulator OpenEmulator(MainFrom main)
        {
            // Single throws unless exactly one top-level menu item has this text, so a renamed or
            // duplicated item fails loudly.
            main.menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "仿真器").PerformClick();
            FormEmulator emulator = Hosted<FormEmulator>(main);
            // The emulator starts asynchronously; both its init flag and a filled port list are
            // needed before LinkPath or Connect can read the port list.
            WaitFor(() => Field<bool>(emulator, "initFlag") && Field<ComboBox>(emulator, "cmb_Com").Items.Count > 0);
            // The settings panels open, as the user opens them to reach the ports.
            Field<Button>(emulator, "btn_OpenOrClose").PerformClick();
            return emulator;
        }

        /// <summary>
        /// The body with the demo project open and its emulator started; the emulator's panel is
        /// closed at the end, as the user closes it.
        /// </summary>
        private static void WithEmulator(Action<MainFrom, FormEmulator> body, string path = null)
        {
            // The demo copy is only made when no path is given, so tests that check files beside
            // the project pass their own copy.
            using (MainFrom main = ShowMain(path ?? DemoCopy()))
            {
                try
                {
                    body(main, OpenEmulator(main));
                }
                finally
                {
                    // Runs even when the body fails, so the emulator's teardown still deletes its
                    // links and saves its settings before the main window is disposed.
                    EmulatorPanel(main)?.Close();
                }
            }
        }

        private static DummyControlForm EmulatorPanel(MainFrom main)
        {
            // Null when the panel is already closed, as in the tests that close it or open another
            // project; SingleOrDefault throws if two panels host an emulator.
            return main.dockPanel.Contents.OfType<DummyControlForm>().SingleOrDefault(c => c.Controls.OfType<FormEmulator>().Any());
        }

        private static string LinkPath(FormEmulator emulator)
        {
            // The first listed port is the link's path on the host side, the file the Host opens.
            return (string)Field<ComboBox>(emulator, "cmb_Com").Items[0];
        }

        /// <summary>
        /// The emulator with a link made and the host on it.
        /// </summary>
        private static Host Connect(FormEmulator emulator)
        {
            // The link is created before the host opens its end, since open needs the path to
            // exist.
            Field<Button>(emulator, "btn_CreatVspd").PerformClick();
            Host host = new Host(LinkPath(emulator));
            // The emulator's side opens in response to the host, so this waits for it instead of
            // assuming it.
            WaitFor(() => Field<FabulaTech.VSPC.FTVSPCPort>(emulator, "ftvspcPort").IsOpen());
            return host;
        }

        /// <summary>
        /// A frame of the emulator's protocol: start, command, length, data, sum, tail.
        /// </summary>
        private static byte[] Frame(byte start, params byte[] data)
        {
            // For Frame(0xFB, 'a', '|', 'b') the head is FB 01 03 61 7C 62.
            byte[] head = new byte[] { start, 0x01, (byte)data.Length }.Concat(data).ToArray();
            // The sum is the byte total truncated to 8 bits: 251+1+3+97+124+98 = 574 = 0x23E gives
            // 0x3E, so the frame ends 3E FF FF and is n+6 bytes long.
            return head.Concat(new[] { (byte)head.Sum(b => b), (byte)0xFF, (byte)0xFF }).ToArray();
        }

        private static byte[] Template(params byte[] text)
        {
            // Pads to 16 bytes: Template(0x41, 0x42) is 00 13 41 42 followed by twelve zeros; more
            // than 14 text bytes makes a negative array size and throws.
            return new byte[] { 0x00, 0x13 }.Concat(text).Concat(new byte[14 - text.Length]).ToArray();
        }

        /// <summary>
        /// The pixels that the list draws with the item at index chosen, or that item.
        /// </summary>
        private static int[] Draw(ComboBox box, int index, string paint)
        {
            // An index of -1 clears the selection, giving a baseline to compare a chosen item
            // against.
            box.SelectedIndex = index;
            using (Bitmap bmp = new Bitmap(box.Width, box.Height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle r = new Rectangle(0, 0, box.Width, box.Height);
                // OnPaint gets a PaintEventArgs for the whole box; anything else gets a
                // DrawItemEventArgs for the given index, black on white, with no state flags.
                Call(box, paint, paint == "OnPaint" ? (object)new PaintEventArgs(g, r) : new DrawItemEventArgs(g, box.Font, r, index, DrawItemState.None, Color.Black, Color.White));
                // Pixels are read row by row into one array, so two renders compare element by
                // element.
                return Enumerable.Range(0, bmp.Width * bmp.Height).Select(i => bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb()).ToArray();
            }
        }

        private static string Log(MainFrom main)
        {
            return Field<RichTextBox>(main.outputWindow, "rtb_LogInfo").Text;
        }

        [Fact]
        public void EmulatorOpensFromTheMenuWithItsListsAndLogsItsStart()
        {
            WithEmulator((main, emulator) =>
            {
                ComboBox com = Field<ComboBox>(emulator, "cmb_Com");
                // The port list mirrors the virtual port driver's names in the same order.
                Assert.Equal(Field<FabulaTech.VSPC.FTVSPCPort>(emulator, "ftvspcPort").ComNameList, com.Items.Cast<string>());
                Assert.Equal(0, com.SelectedIndex);
                // GB2312 is the device encoding at start, the same default the encoder test relies
                // on.
                Assert.Equal("GB2312", Field<ComboBox>(emulator, "cmb_Dev_Encod").SelectedItem);
                Assert.Contains("仿真器加载完成", Log(main));

                // The list draws its box with the chosen text, and its items with theirs.
                ComboBox baud = Field<ComboBox>(emulator, "cmb_Baudrate");
                // Each pair differs only in selection, so a difference proves the drawing uses the
                // selected item's text.
                Assert.NotEqual(Draw(baud, -1, "OnPaint"), Draw(baud, 4, "OnPaint"));
                Assert.NotEqual(Draw(baud, -1, "OnDrawItem"), Draw(baud, 4, "OnDrawItem"));
            });
        }

        [Fact]
        public void ListBoundBeforeItIsOnAFormTakesItsItemsThere()
        {
            using (Form form = new Form())
            {
                // DataSource is set before the box has a parent or handle.
                MyDefComboBox box = new MyDefComboBox { DataSource = new List<string> { "9600", "115200" } };
                form.Controls.Add(box);
                form.Show();
                Application.DoEvents();
                // The items only appear once the box is on a shown form and the message queue has
                // run.
                Assert.Equal(new[] { "9600", "115200" }, box.Items.Cast<string>());
                Assert.Equal("9600", box.SelectedItem);
            }
        }

        [Fact]
        public void VirtualPortsAreCreatedAndDeletedWithTheirList()
        {
            WithEmulator((main, emulator) =>
            {
                ComboBox links = Field<ComboBox>(emulator, "cmb_VspdList");
                Field<Button>(emulator, "btn_CreatVspd").PerformClick();
                // One click makes exactly one link, and the list shows it under the same path as
                // the port list.
                Assert.Equal(new[] { LinkPath(emulator) }, links.Items.Cast<string>());
                Assert.True(File.Exists(LinkPath(emulator)));

                Button delete = Field<Button>(emulator, "btn_DelVsdp");
                delete.PerformClick();
                Assert.Empty(links.Items);
                Assert.False(File.Exists(LinkPath(emulator)));
                // Deleting with an empty list must not throw; it disables the button instead.
                delete.PerformClick();
                Assert.False(delete.Enabled);
            });
        }

        [Fact]
        public void HostOpeningTheLinkOpensTheEmulatorSideWithTheFormsLineSettings()
        {
            WithEmulator((main, emulator) =>
            {
                // Set before connecting, so the line settings come from the form at the moment the
                // host opens.
                Field<ComboBox>(emulator, "cmb_Baudrate").SelectedItem = "57600";
                using (Host host = Connect(emulator))
                {
                    // The log line marks the emulator's side as open, after which the line
                    // settings are read.
                    WaitFor(() => Log(main).Contains("VSPC通信已打开"));
                    // B57600, then 8 data bits, no parity, one stop bit.
                    Assert.Equal(new uint[] { 4097, 0x30 }, host.Line().Select((v, i) => i == 0 ? v : v & 0x370));
                }
            });
        }

        [Fact]
        public void HostBytesAreLoggedEchoedAndDecodedIntoTheFields()
        {
            WithEmulator((main, emulator) =>
            {
                using (Host host = Connect(emulator))
                {
                    // A frame for all parts: its text holds two API lines, "a" and "b".
                    byte[] all = Frame(0xFB, (byte)'a', (byte)'|', (byte)'b');
                    // Reading 16 bytes beyond the frame proves the echo is all that comes back
                    // within the wait.
                    host.Write(all);
                    // The echo alone: the list shows the API lines and sends none of them.
                    Assert.Equal(all, host.Read(all.Length + 16));
                    // The log shows the bytes as uppercase hex pairs separated by spaces, e.g. FB
                    // 01 03 61 7C 62 3E FF FF.
                    Assert.Contains("接受到数据:" + BitConverter.ToString(all).Replace('-', ' '), Log(main));
                    ListBox list = Field<ListBox>(emulator, "lb_EmulatorData");
                    // The frame's text is split on '|' into one list line per API line.
                    Assert.Equal(new[] { "a", "b" }, list.Items.Cast<string>());

                    // A window frame: its last byte 0x1D selects keys 1 to 4 and hides key 1.
                    byte[] win = Frame(0xFA, 0x11, 0x1D);
                    host.Write(win);
                    Assert.Equal(win, host.Read(win.Length));
                    EmulatorDataModel model = Field<EmulatorDataModel>(emulator, "emulatorDataModel");
                    // The model is filled asynchronously after the echo, so this waits for it.
                    WaitFor(() => model.Rom == "11 1D");
                    Assert.Equal("11 1D", model.Rom);
                    // The earlier frame's data stays in Ram, formatted with dashes, while Rom
                    // holds this frame's data with spaces.
                    Assert.Equal("61-7C-62", model.Ram);
                    Assert.False(Field<LinkLabel>(emulator, "lab_Data_1").Visible);
                    Assert.Equal(new[] { "K1 ●", "K2 ●", "K3 ●", "K4 ●" }, new[] { 1, 2, 3, 4 }.Select(k => Field<LinkLabel>(emulator, "lab_Data_" + k).Text));
                    Assert.True(Field<LinkLabel>(emulator, "lab_Data_4").Visible);
                }
            });
        }

        [Fact]
        public void TypedCommandsReachTheHostAsTheyAreEncoded()
        {
            WithEmulator((main, emulator) =>
            {
                using (Host host = Connect(emulator))
                {
                    TextBox send = Field<TextBox>(emulator, "txb_Send");
                    send.Text = "AB";
                    // Enter in the send box sends as the button does.
                    Call(emulator, "txb_Send_KeyPress", send, new KeyPressEventArgs('\r'));
                    // Without hex mode the text is ASCII-encoded into the 16-byte template.
                    Assert.Equal(Template(0x41, 0x42), host.Read(16));
                    // The box is replaced with the sent bytes, each as two hex digits joined by
                    // '|', after a prefix.
                    Assert.Equal("[送]:00|13|41|42|00|00|00|00|00|00|00|00|00|00|00|00", send.Text);

                    Field<CheckBox>(emulator, "cb_SendHex").Checked = true;
                    Field<CheckBox>(emulator, "cb_AutoFrameEnd").Checked = true;
                    send.Text = "01|02|0A";
                    Field<Button>(emulator, "btn_SendData").PerformClick();
                    // In hex mode with auto frame end the CRC of the three bytes follows them, low
                    // byte first, and FF FF closes the frame.
                    ushort crc = CRC.CRC16_2(new byte[] { 0x01, 0x02, 0x0A }, 3);
                    Assert.Equal(new byte[] { 0x01, 0x02, 0x0A, (byte)crc, (byte)(crc >> 8), 0xFF, 0xFF }, host.Read(7));
                }
            });
        }

        [Fact]
        public void ClickedApiLineIsSentAgainAndSwitchingHexModesClearsTheList()
        {
            WithEmulator((main, emulator) =>
            {
                using (Host host = Connect(emulator))
                {
                    byte[] all = Frame(0xFB, (byte)'a', (byte)'|', (byte)'b');
                    host.Write(all);
                    host.Read(all.Length);
                    ListBox list = Field<ListBox>(emulator, "lb_EmulatorData");
                    // Both lines must be listed before one can be selected.
                    WaitFor(() => list.Items.Count == 2);
                    list.SelectedIndex = 0;
                    // Selecting a line sends it at once, packed into the template like typed text.
                    Assert.Equal(Template((byte)'a'), host.Read(16));
                    // The selection is cleared after sending.
                    Assert.Equal(-1, list.SelectedIndex);

                    // Received lines in hex are sent as hex fields.
                    Field<CheckBox>(emulator, "cb_RecHex").Checked = true;
                    // Switching the receive mode discards lines shown in the old format.
                    Assert.Empty(list.Items);
                    Field<CheckBox>(emulator, "cb_SendHex").Checked = true;
                    host.Write(all);
                    Assert.Equal(all, host.Read(all.Length));
                    WaitFor(() => list.Items.Count == 2);
                    Assert.Equal(new[] { "61", "62" }, list.Items.Cast<string>());
                    list.SelectedIndex = 0;
                    // With both modes in hex, the line is sent as the raw byte it names, with no
                    // template.
                    Assert.Equal(new byte[] { 0x61 }, host.Read(1));

                    Field<CheckBox>(emulator, "cb_SendHex").Checked = false;
                    Assert.Empty(list.Items);
                }
            });
        }

        [Fact]
        public void SyncTimeAndRebootSendTheirFramesAndTheClearsClear()
        {
            WithEmulator((main, emulator) =>
            {
                // The protocol sits inside the emulator's manager; its link is swapped below for
                // the Device so frames are captured instead of sent.
                ManageProtocol protocol = Field<ManageProtocol>(Field<ManageEmulator>(emulator, "manageEmulator"), "manageProtocel");
                Device device = new Device();
                // The private field is set by reflection because the protocol exposes no way to
                // replace its link.
                typeof(ManageProtocol).GetField("comm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(protocol, device);
                protocol.TimeOut = 50;

                Field<ToolStripMenuItem>(emulator, "btn_ReBootEmulator").PerformClick();
                // Single also proves the reboot menu sends exactly one frame.
                Assert.Equal(new byte[] { 0x9B, 0x00, 0x08, 0x00, 0x01, 0x15, 0xFF, 0xFF }, device.Sent.Single());

                // Taken before the click so the expected date and hour match what the emulator
                // reads.
                DateTime now = DateTime.Now;
                Field<ToolStripMenuItem>(emulator, "btn_EmulatorRTC").PerformClick();
                // The clock frame is the second one sent, after the reboot frame.
                byte[] clock = device.Sent[1];
                // The year's last two digits in BCD, the rest in binary, then the CRC of the six.
                Assert.Equal(new[] { Convert.ToByte((now.Year % 100).ToString("D2"), 16), (byte)now.Month, (byte)now.Day, (byte)now.Hour }, clock.Take(4));
                ushort crc = CRC.CRC16_2(clock, 6);
                // Skip(6) must leave exactly the two CRC bytes, so the frame is eight bytes long.
                Assert.Equal(new[] { (byte)crc, (byte)(crc >> 8) }, clock.Skip(6));
                // A line that gives no command in the model's mode sends nothing.
                EmulatorDataModel model = Field<EmulatorDataModel>(emulator, "emulatorDataModel");
                model.Type = EmulatorModelType.None;
                model.Lines = new[] { "01" };
                // The count stays at the two earlier frames, so this line sent nothing.
                Field<ManageEmulator>(emulator, "manageEmulator").WriteCMDOfIndex(0);
                Assert.Equal(2, device.Sent.Count);

                PictureBox screen = Field<PictureBox>(emulator, "img_Emulator");
                Assert.NotNull(screen.Image);
                // The handlers are called directly with a null sender.
                Call(emulator, "lab_ClearEmulator_Click", null, EventArgs.Empty);
                Assert.Null(screen.Image);
                ListBox list = Field<ListBox>(emulator, "lb_EmulatorData");
                list.Items.Add("a");
                Call(emulator, "lab_ClearSendApi_Click", null, EventArgs.Empty);
                Assert.Empty(list.Items);
            });
        }

        [Fact]
        public void PreviewShowsTheCurrentPageAndFollowsItsChanges()
        {
            WithEmulator((main, emulator) =>
            {
                // Opening a page gives the preview something to draw.
                main.OpenPage(0);
                // The settings panels fold away, as the user folds them to see the screen.
                Field<Button>(emulator, "btn_OpenOrClose").PerformClick();
                PictureBox screen = Field<PictureBox>(emulator, "img_Emulator");
                // A copy, so later redraws of the screen cannot change the snapshot.
                Bitmap before = new Bitmap(screen.Image);
                // The page is drawn white over the black of the screen.
                Assert.Equal(Color.White.ToArgb(), before.GetPixel(before.Width / 2, before.Height / 2).ToArgb());

                DrawArea canvas = main.GetSelectForm();
                canvas.Update(1);
                ControlBasic added = canvas.AddControl(ControlType.BTN, true);
                // Moved 50 left and 20 up from the page's centre.
                added.Left = main.Project.CurPage.size.Width / 2 - 50;
                added.Top = main.Project.CurPage.size.Height / 2 - 20;
                canvas.Update(1);
                Bitmap after = new Bitmap(screen.Image);
                // The preview redraws after the canvas update, so its centre is no longer plain
                // page white.
                Assert.NotEqual(Color.White.ToArgb(), after.GetPixel(after.Width / 2, after.Height / 2).ToArgb());
            });
        }

        [Fact]
        public void ClosingSavesTheSettingsAndDeletesTheLinksReopeningRestoresThem()
        {
            // The path is kept so the settings file can be looked for beside this project.
            string path = DemoCopy();
            WithEmulator((main, emulator) =>
            {
                Field<CheckBox>(emulator, "cb_SendHex").Checked = true;
                Field<ComboBox>(emulator, "cmb_Baudrate").SelectedItem = "38400";
                Field<Button>(emulator, "btn_CreatVspd").PerformClick();
                string link = LinkPath(emulator);
                // Closing the panel, as the user does, disposes the emulator and runs its
                // teardown.
                EmulatorPanel(main).Close();
                Assert.True(emulator.IsDisposed);
                // The created link's file is gone once the emulator closes.
                Assert.False(File.Exists(link));
                // The settings are saved as Emulator.json in the project's folder.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(path), "Emulator.json")));

                // A fresh emulator reads the saved file back; the finally in WithEmulator closes
                // this second panel.
                emulator = OpenEmulator(main);
                Assert.True(Field<CheckBox>(emulator, "cb_SendHex").Checked);
                Assert.Equal("38400", Field<ComboBox>(emulator, "cmb_Baudrate").SelectedItem);
            }, path);
        }

        [Fact]
        public void OpeningAnotherProjectClosesTheEmulatorSoTheNextShowsTheNewProject()
        {
            string path = DemoCopy();
            WithEmulator((main, emulator) =>
            {
                // The file menu's 新建, once its dialog has named the file.
                HMI.Common.Common.NewProject(Path.Combine(TempDir(), "new.atk"));
                // Making a new project closes the running emulator.
                Assert.True(emulator.IsDisposed);
                // The settings still go beside the old project, not the new one.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(path), "Emulator.json")));

                emulator = OpenEmulator(main);
                // The new emulator shows the new project's current page object itself.
                Assert.Same(main.Project.CurPage, Field<ZenneTro.ZenneTroPage.ATKPageUIList>(emulator, "curPage"));
            }, path);
        }

        [Fact]
        public void ExpandingAndFoldingKeepsTheSendRow()
        {
            WithEmulator((main, emulator) =>
            {
                Button toggle = Field<Button>(emulator, "btn_OpenOrClose");
                Panel bottom = Field<Panel>(emulator, "panel_Bottom");
                // OpenEmulator already expanded the panels once, so these are the bounds after the
                // first expand.
                Rectangle first = bottom.Bounds;
                // Expanded once already: fold, then a second round.
                toggle.PerformClick();
                // This second expand must land exactly where the first did.
                toggle.PerformClick();
                Application.DoEvents();
                // Where the first 展开 left it: below the lowest panel, clear of the picture.
                Assert.Equal(first, bottom.Bounds);
                // The send row must sit below the debug panel and stay clear of the picture.
                Assert.True(first.Top >= Field<Panel>(emulator, "panel_HmiDevDebug").Bottom && !first.IntersectsWith(Field<Panel>(emulator, "pan_emulator").Bounds));
                // Folding again must not shrink the send row's controls.
                toggle.PerformClick();
                Application.DoEvents();
                // The row keeps the designer's height of 40.
                Assert.Equal(new[] { 40, 40, 40 }, new[] { "txb_Send", "btn_SendData", "btn_Operate_Menu" }.Select(n => Field<Control>(emulator, n).Height));
            });
        }

        [Fact]
        public void ParserTakesWholeFramesAcrossReadsAndDropsBadOnes()
        {
            // The protocol is built directly on a Device with no window, so only the parser is
            // tested.
            ManageProtocol protocol = new ManageProtocol(new Device(), new EmulatorDataModel(), EncodeType.UTF8);
            // The frame layout is that of DefineType.
            protocol.frHelper = EmulatorProtocol.GetEmulatorProtoclFrameStruct(EmulatorModelType.DefineType);
            List<string> frames = new List<string>();
            // Each whole frame is recorded as its kind and its data in hex.
            protocol.ReceFrame = f => frames.Add(f.FrameModular + " " + f.ToHexString());
            try
            {
                byte[] one = Frame(0xFA, 0x01), two = Frame(0xFD, 0x02, 0x03), three = Frame(0xFB, 0x04);
                byte[] badSum = Frame(0xFA, 0x05);
                // Index 4 is the sum byte of FA 01 01 05, so the sum no longer matches.
                badSum[4]++;
                byte[] badTail = Frame(0xFD, 0x06);
                // Index 6 is the second tail byte, so the tail no longer reads FF FF.
                badTail[6] = 0;
                // A frame with zero data bytes: FD 01 00 FE FF FF.
                byte[] noData = Frame(0xFD);
                // Stray bytes, two frames in one read, and frames that fail their checks.
                protocol.GetFrame(new byte[] { 0x00, 0x7F }.Concat(one).Concat(two).Concat(badSum).Concat(badTail).Concat(noData).ToArray());
                // A frame split over two reads.
                protocol.GetFrame(three.Take(3).ToArray());
                // A short pause between the two halves of the frame.
                Thread.Sleep(50);
                // The parser keeps the first three bytes and completes the frame with this read.
                protocol.GetFrame(three.Skip(3).ToArray());
                // A frame that starts with a byte that starts no frame.
                protocol.GetFrame(new byte[] { 0xFC }.Concat(Frame(0xFA, 0x07).Skip(1)).ToArray());
                // Gives the parser time before the results are read.
                Thread.Sleep(200);
                // Only the three good frames arrive, in order: FA as WIN, FD as CPU, FB as ALL;
                // the stray bytes, the two failed frames, the empty frame and the 0xFC frame are
                // dropped.
                Assert.Equal(new[] { "WIN 01", "CPU 02 03", "ALL 04" }, frames);
            }
            finally
            {
                // Released even when an assertion fails.
                protocol.DisPose();
            }
        }

        [Fact]
        public void EncodersFillTheTemplateAndReadHexFields()
        {
            // The template's hex fields give the starting bytes, and the text is written from
            // index 2 on.
            EmulatorHMIEncode ascii = new EmulatorHMIEncode("00|13|00|00");
            ascii.HMIStringEncode("A");
            // A single character overwrites only its own byte and leaves the rest of the template
            // as it was.
            Assert.Equal(new byte[] { 0x00, 0x13, 0x41, 0x00 }, ascii.GetFrame().FrameBuffer);
            // Longer text makes the frame grow; the device's encoding is GB2312 by default.
            ascii.HMIStringEncode("中文");
            // In GB2312 each of the two characters takes two bytes, so the frame grows from four
            // bytes to six.
            Assert.Equal("00|13|D6|D0|CE|C4", ascii.GetFrame().ToHexString());
            // Hex fields take their hex digits only, so a frame shown as sent can be sent again.
            Assert.Equal(new byte[] { 0x00, 0x13, 0x0A }, new EmulatorHMIEncode("[送]:00|13|a").FrameBuffer);
        }
    }
}
