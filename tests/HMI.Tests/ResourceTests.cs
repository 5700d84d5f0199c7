/*
 * Exercises the resource forms of an open project (the audio, video and font lists), together with
 * the font model's rasterized cells, its binary library file and the font preview window. Tests
 * open a copy of the demo project and drive private handlers through reflection with Call and
 * Field. Before calling a handler, they queue answers for the modal dialogs it opens. The helpers
 * here answer the add-font dialog and capture a message box's text with WinForms timers that poll
 * the open forms every 100 ms; this works because a modal loop keeps pumping messages while the
 * handler waits. Most tests then reopen the project to check that the changes reached the files on
 * disk.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HMI.From.ResourcesForm;
using HMI.From.ResourcesForm.PreviewForm;
using HMI.FunctionalForm;
using HMI.Protocol;
using HMI.UIFormat;
using Xunit;
using ZenneTro;
using ZenneTro.ResourcesInfoMessage;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    public class ResourceTests
    {
        private static string NewFile(string dir, string name)
        {
            string path = Path.Combine(dir, name);
            // Each file's content is its own name, so a later read tells which source a stored
            // copy came from.
            File.WriteAllText(path, name);
            return path;
        }

        private static string Ttf()
        {
            // From fonts-dejavu-core, which .ci/run installs.
            return "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
        }

        private static string[] Rows(ListBox list)
        {
            // ToString gives each item's shown text, which is what the assertions compare.
            return list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>
        /// Answers the next add-font dialog with the file and size, and OK, then the message box
        /// that follows, if an answer is given for it.
        /// </summary>
        private static void AnswerFontDialog(string file, int size, DialogResult? messageBox = null)
        {
            // The timer ticks inside the dialog's modal loop, which is how it reaches a dialog
            // that the calling handler is blocked on.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                SetFontsForm box = Application.OpenForms.OfType<SetFontsForm>().FirstOrDefault();
                if (box != null)
                {
                    // The timer is disposed on the first hit, so a later SetFontsForm is not
                    // answered by this same timer.
                    timer.Dispose();
                    Field<TextBox>(box, "tb_File").Text = file;
                    Field<NumericUpDown>(box, "num_Size").Value = size;
                    ((Button)box.AcceptButton).PerformClick();
                    if (messageBox != null)
                    {
                        // The message-box answer is queued only after OK is pressed, because that
                        // box appears as a result of the press.
                        AnswerMessageBox(messageBox.Value);
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The text of the message box that the action shows, answered with OK; null if none.
        /// </summary>
        private static string Message(Action action)
        {
            // Stays null when the action shows no matching box, and callers treat null as no
            // message.
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Dispose();
                    text = Field<string>(box, "msgbox_text");
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            action();
            // The timer is disposed again after the action, so that when no box came it cannot
            // answer a box opened later.
            timer.Dispose();
            return text;
        }

        [Fact]
        public void AudioAddReplacePlayDeleteAndReopen()
        {
            // The Audio folder and the new source files are placed beside the project file.
            string path = DemoCopy();
            string dir = Path.GetDirectoryName(path);
            string audio = Path.Combine(dir, "Audio");
            using (MainFrom main = ShowMain(path))
            {
                AudioForm form = main.AudioForm;
                ListBox list = Field<ListBox>(form, "lb_Audio");
                AnswerFileDialog(new[] { NewFile(dir, "a.wav") });
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                AnswerFileDialog(new[] { NewFile(dir, "b.wav") });
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                // Each row reads the ID, then ' |   ', then the name; the first two audios get IDs
                // 0 and 1.
                Assert.Equal(new[] { "0 |   a.wav", "1 |   b.wav" }, Rows(list));
                // The stored copy holds the text 'a.wav' that NewFile wrote, so the file was
                // copied into Audio.
                Assert.Equal("a.wav", File.ReadAllText(Path.Combine(audio, "a.wav")));

                // A file of a stored audio's name is neither added nor taken as another audio's
                // replacement, which would take that audio's file; the status bar says so.
                string other = Directory.CreateDirectory(Path.Combine(dir, "other")).FullName;
                File.WriteAllText(Path.Combine(other, "a.wav"), "other");
                File.WriteAllText(Path.Combine(other, "b.wav"), "other");
                // Adding other/a.wav is refused because a.wav is already stored, and replacing row
                // 0 with other/b.wav is refused because b.wav belongs to row 1; both stored files
                // keep the contents NewFile gave them.
                AnswerFileDialog(new[] { Path.Combine(other, "a.wav") });
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                list.SelectedIndex = 0;
                AnswerFileDialog(new[] { Path.Combine(other, "b.wav") });
                Call(form, "btn_Replace_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "0 |   a.wav", "1 |   b.wav" }, Rows(list));
                Assert.Equal("a.wav", File.ReadAllText(Path.Combine(audio, "a.wav")));
                Assert.Equal("b.wav", File.ReadAllText(Path.Combine(audio, "b.wav")));
                // The refusal is reported on the main window's status bar and names the file.
                Assert.Contains("b.wav", Field<ToolStripStatusLabel>(main, "statusLabel").Text, StringComparison.Ordinal);

                // The replacement keeps the ID and shows at once; the old file goes.
                list.SelectedIndex = 0;
                AnswerFileDialog(new[] { NewFile(dir, "c.wav") });
                Call(form, "btn_Replace_Click", null, EventArgs.Empty);
                // Replacing keeps ID 0 with the new name, and the replaced row now shows after
                // b.wav.
                Assert.Equal(new[] { "1 |   b.wav", "0 |   c.wav" }, Rows(list));
                Assert.False(File.Exists(Path.Combine(audio, "a.wav")));

                list.SelectedIndex = 1;
                // A left double-click on index 1, now c.wav, starts the audio control's player
                // with the quoted full path as its only argument.
                Call(form, "lb_Audio_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Process player = Field<Process>(VariableSets.timeLineWorkControl.audioControl, "player");
                Assert.Equal("\"" + Path.Combine(audio, "c.wav") + "\"", player.StartInfo.Arguments);
                VariableSets.timeLineWorkControl.audioControl.ReleaseAudio();

                list.SelectedIndex = 0;
                // The delete confirmation is answered OK before the key press that raises it.
                AnswerMessageBox(DialogResult.OK);
                Call(form, "lb_Audio_KeyDown", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "0 |   c.wav" }, Rows(list));
                Assert.False(File.Exists(Path.Combine(audio, "b.wav")));
            }
            // Reopening the project reads the list from disk again, so only c.wav may remain.
            using (MainFrom main = ShowMain(path))
            {
                ListBox list = Field<ListBox>(main.AudioForm, "lb_Audio");
                Assert.Equal(new[] { "0 |   c.wav" }, Rows(list));
                // With no row selected, 全部删除 deletes no audio and leaves none selected.
                list.SelectedIndex = -1;
                Call(main.AudioForm, "btn_DelAll_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "0 |   c.wav" }, Rows(list));
                Assert.Equal(-1, list.SelectedIndex);
                // 全部删除 deletes the selected rows, and the files no audio uses.
                list.SelectedIndex = 0;
                Call(main.AudioForm, "btn_DelAll_Click", null, EventArgs.Empty);
                Assert.Empty(list.Items);
                Assert.Empty(Directory.GetFiles(audio));
            }
        }

        [Fact]
        public void AudioRowsShowIdAndNameAndFindTheirModel()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // Two models share a name but differ in ID, and the list is shown twice, so each
                // row must still appear only once.
                main.Project.AudioModels.Add(new AudioModel { ID = 3, Name = "x.wav", ImageAudioNameToShow = "3" });
                main.Project.AudioModels.Add(new AudioModel { ID = 4, Name = "x.wav", ImageAudioNameToShow = "4" });
                Call(main.AudioForm, "ShowAudioList");
                Call(main.AudioForm, "ShowAudioList");
                ListBox list = Field<ListBox>(main.AudioForm, "lb_Audio");
                Assert.Equal(new[] { "3 |   x.wav", "4 |   x.wav" }, Rows(list));
                // GetAudioList maps a row's text back to its model: '4 |   x.wav' gives the second
                // model, and an ID with no model gives null.
                Assert.Same(main.Project.AudioModels[1], ResourcesFrom.GetAudioList("4 |   x.wav"));
                Assert.Null(ResourcesFrom.GetAudioList("5 |   x.wav"));
                // One icon a row, however often the list is shown.
                Assert.Equal(2, HmiEquipment.imageFilesMallList.Images.Count);
            }
        }

        [Fact]
        public void VideoAddReplacePlayDeleteAndReopen()
        {
            string path = DemoCopy();
            string dir = Path.GetDirectoryName(path);
            string videos = Path.Combine(dir, "Videos");
            using (MainFrom main = ShowMain(path))
            {
                VideoForm form = main.VideoForm;
                ListBox list = Field<ListBox>(form, "lb_Videos");
                AnswerFileDialog(new[] { NewFile(dir, "v1.mp4") });
                // F6 on the list adds a video in the same way btn_Add does, so both ways are
                // covered.
                Call(form, "lb_Video_KeyDown", form, new KeyEventArgs(Keys.F6));
                AnswerFileDialog(new[] { NewFile(dir, "v2.mp4") });
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                // Video rows join the ID and name with two spaces, and the first ID is 1.
                Assert.Equal(new[] { "1  v1.mp4", "2  v2.mp4" }, Rows(list));
                // Each video keeps a file named after its ID with the .xg extension, holding its
                // ID and name as JSON.
                Assert.Equal("{\"ID\":1,\"videoName\":\"v1.mp4\"}", File.ReadAllText(Path.Combine(videos, "1.xg")));

                // A file of a stored video's name is neither added nor taken as another video's
                // replacement, which would take that video's file.
                string other = Directory.CreateDirectory(Path.Combine(dir, "other")).FullName;
                File.WriteAllText(Path.Combine(other, "v1.mp4"), "other");
                File.WriteAllText(Path.Combine(other, "v2.mp4"), "other");
                // For videos the refusal shows a message box, which is answered OK together with
                // the file dialog.
                AnswerFileDialog(new[] { Path.Combine(other, "v1.mp4") }, DialogResult.OK);
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                list.SelectedIndex = 0;
                AnswerFileDialog(new[] { Path.Combine(other, "v2.mp4") }, DialogResult.OK);
                Call(form, "btn_Replace_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "1  v1.mp4", "2  v2.mp4" }, Rows(list));
                Assert.Equal("v1.mp4", File.ReadAllText(Path.Combine(videos, "v1.mp4")));
                Assert.Equal("v2.mp4", File.ReadAllText(Path.Combine(videos, "v2.mp4")));

                list.SelectedIndex = 0;
                AnswerFileDialog(new[] { NewFile(dir, "v3.mp4") });
                // F8 replaces the selected video: ID 1 now names v3.mp4, and v1.mp4's file is
                // deleted.
                Call(form, "lb_Video_KeyDown", form, new KeyEventArgs(Keys.F8));
                Assert.Equal(new[] { "1  v3.mp4", "2  v2.mp4" }, Rows(list));
                Assert.False(File.Exists(Path.Combine(videos, "v1.mp4")));

                // The player is looked up in the program's folder, which under the test host is
                // the host's: the player stand-in goes there.
                string player = Path.Combine(Application.StartupPath, "MediaPlayer", "MediaPlayer", "MediaPlayer.exe");
                Directory.CreateDirectory(Path.GetDirectoryName(player));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MediaPlayer", "MediaPlayer", "MediaPlayer.exe"), player, true);
                list.SelectedIndex = 0;
                // No message box means the player was found and started with the selected file.
                Assert.Null(Message(() => Call(form, "lb_Videos_DoubleClick", list, EventArgs.Empty)));
                Process video = Field<Process>(form, "videoProcess");
                Assert.Equal("\"" + Path.Combine(videos, "v3.mp4") + "\"", video.StartInfo.Arguments);
                // The player process is still running at this point, so it is killed here.
                Assert.False(video.HasExited);
                video.Kill();
            }
            using (MainFrom main = ShowMain(path))
            {
                VideoForm form = main.VideoForm;
                ListBox list = Field<ListBox>(form, "lb_Videos");
                Assert.Equal(new[] { "1  v3.mp4", "2  v2.mp4" }, Rows(list));

                list.SelectedIndex = 1;
                // Delete on the second row removes v2 together with its 2.xg file.
                Call(form, "lb_Videos_KeyDown", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "1  v3.mp4" }, Rows(list));
                Assert.False(File.Exists(Path.Combine(videos, "2.xg")));

                // A right click on a video whose file is gone says so.
                File.Delete(Path.Combine(videos, "v3.mp4"));
                list.SelectedIndex = 0;
                // A right-button press on row 0 checks the video's file and reports the missing
                // path in a message box.
                string message = Message(() => Call(form, "lb_Videos_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                Assert.Equal("视频文件不存在：" + Path.Combine(videos, "v3.mp4"), message);

                // The delete-all confirmation is answered Yes, which clears the rows and every
                // file in Videos.
                AnswerMessageBox(DialogResult.Yes);
                Call(form, "btn_AllDel_Click", null, EventArgs.Empty);
                Assert.Empty(list.Items);
                Assert.Empty(Directory.GetFiles(videos));
            }
        }

        [Fact]
        public void VideoTakesTheLowestFreeId()
        {
            string path = DemoCopy();
            string videos = Path.Combine(Path.GetDirectoryName(path), "Videos");
            Directory.CreateDirectory(videos);
            // IDs 1, 2 and 4 are taken, so the lowest free ID is 3.
            foreach (int id in new[] { 1, 2, 4 })
            {
                File.WriteAllText(Path.Combine(videos, id + ".xg"), "{\"ID\":" + id + ",\"videoName\":\"v.mp4\"}");
            }
            using (MainFrom main = ShowMain(path))
            {
                // With ImageIDEnd at 4 and NewProject reading the Videos folder again, ID 3 is the
                // only free one; once 3.xg exists, the next request returns 0 and shows a message.
                main.Project.device.ImageIDEnd = 4;
                main.VideoForm.NewProject(main.Project);
                Assert.Equal(3, Call(main.VideoForm, "GetNewVideoID"));
                File.WriteAllText(Path.Combine(videos, "3.xg"), "{\"ID\":3,\"videoName\":\"v.mp4\"}");
                main.VideoForm.NewProject(main.Project);
                Assert.Equal("视频数目超过最大值", Message(() => Assert.Equal(0, Call(main.VideoForm, "GetNewVideoID"))));
            }
        }

        [Fact]
        public void FontAddRegisterFindRemoveAndReopen()
        {
            string path = DemoCopy();
            string dir = Path.GetDirectoryName(path);
            string ttf = Ttf();
            string name = Path.GetFileNameWithoutExtension(ttf);
            using (MainFrom main = ShowMain(path))
            {
                FontMesageForm form = main.FontForm;
                DataGridView grid = Field<DataGridView>(form, "dg_Font");
                // The first font is added at size 16, and its file is copied into the project's
                // Font folder.
                AnswerFontDialog(ttf, 16);
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(Path.Combine(dir, "Font", Path.GetFileName(ttf))));
                File.Copy(ttf, Path.Combine(dir, "big.ttf"));
                AnswerFontDialog(Path.Combine(dir, "big.ttf"), 24);
                // The 全缓存 menu item adds the second font, whose font_list entry is recorded with
                // mode Full.
                Field<ToolStripMenuItem>(form, "全缓存ToolStripMenuItem").PerformClick();
                // Rows show the file's base name, then the size in parentheses, then the
                // extension.
                Assert.Equal(new[] { name + "(16).ttf", "big(24).ttf" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("Full", main.Project.font_list[1].mode);

                // Double-clicking the font's row selects the text widgets that use it.
                ControlBasic text = main.Project.PageList[1].Controls.First(c => c.Type == ControlType.TEXT_NUM);
                // A TEXT_NUM widget on the second page becomes a TEXT widget bound to font ID 1,
                // the font in row 1.
                text.Type = ControlType.TEXT;
                text.FontID = 1;
                // Double-clicking row 1 selects the widgets that use that font and makes their
                // page the current page.
                Call(form, "dg_Font_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
                Assert.True(text.Selected);
                Assert.Same(main.Project.PageList[1], main.Project.CurPage);

                // 删除 takes the selected row's font off the selected text.
                grid.Rows[1].Selected = true;
                Call(form, "btn_Del_Click", null, EventArgs.Empty);
                Assert.Null(text.FontID);

                // The Delete key asks Yes or No; the answer is Yes, and the project's last
                // recorded action must be 删除字库.
                AnswerMessageBox(DialogResult.Yes);
                Call(form, "dg_Font_KeyDown", grid, new KeyEventArgs(Keys.Delete));
                Assert.Equal("删除字库", main.Project.Actions.Last());
                main.SaveProject();
            }
            using (MainFrom main = ShowMain(path))
            {
                DataGridView grid = Field<DataGridView>(main.FontForm, "dg_Font");
                Assert.Equal(new[] { name + "(16).ttf", "big(24).ttf" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // With the two stored fonts read back, the next free font ID is 2.
                Assert.Equal(2, main.FontForm.GetNewFontID());
            }
        }

        [Fact]
        public void FontCellsAreDrawnFromTheFileAndKeptInTheLibraryFile()
        {
            // With true as the third argument, cellCount covers the ASCII cells plus the span from
            // 0x4E00 to 0x9FA6; the other tests pass false.
            FontModel font = new FontModel(Ttf(), 16, true) { fontID = 7 };
            // GetCell takes a glyph index, a column and a row of a 16 by 16 cell and returns 1
            // where there is ink; glyph 0 is the character 0x20 and has none.
            Assert.Equal(0, Enumerable.Range(0, 256).Sum(i => font.GetCell(0, i % 16, i / 16)));
            // 'A' is glyph 'A' - 0x20 and must light between 20 and 200 of its 256 pixels.
            Assert.InRange(Enumerable.Range(0, 256).Sum(i => font.GetCell('A' - 0x20, i % 16, i / 16)), 20, 200);
            Assert.Equal(FontModel.AsciiCount + 0x9FA6 - 0x4E00, font.Desc.cellCount);

            string file = Path.Combine(TempDir(), "lib");
            FontModel ascii = new FontModel(Ttf(), 12, false) { fontID = 7 };
            // The ASCII-only font is written to a binary library file; reading it back must give
            // the same ID, size, 12 by 12 cells, count and cell contents.
            UIBinaryFileData.Ex_FontLibFile(ascii, file);
            FontModel read = new FontModel();
            Assert.Equal(UIDataConstCs.ERROR_NONE, UIBinaryFileData.Ex_FontLibFileRead(file, ref read));
            Assert.Equal(new[] { 7, 12, 12, 12, FontModel.AsciiCount }, new[] { read.fontID, read.fontSize, read.Desc.cellWidth, read.Desc.cellHeight, read.Desc.cellCount });
            Assert.All(Enumerable.Range(0, FontModel.AsciiCount), i => Assert.Equal(ascii.Cell(i), read.Cell(i)));
            // One extra byte at the end makes the read return an error, so trailing data is
            // detected.
            File.AppendAllText(file, "x");
            Assert.NotEqual(UIDataConstCs.ERROR_NONE, UIBinaryFileData.Ex_FontLibFileRead(file, ref read));
        }

        [Fact]
        public void FontPreviewPagesByButtonsAndKeysAndRelaysOut()
        {
            FontModel font = new FontModel(Ttf(), 16, false);
            using (FontPreForm form = new FontPreForm(font))
            {
                form.Show();
                Application.DoEvents();
                Label info = Field<Label>(form, "lab_PageInfo");
                // Glyphs per page are columns times rows, and (n + perPage - 1) / perPage rounds
                // the page count up: 10 glyphs at 4 per page give 13 / 4 = 3 pages.
                int perPage = Field<int>(form, "xNum") * Field<int>(form, "yNum");
                Assert.Equal("每页显示:" + perPage + "个字模  第1页/共" + ((FontModel.AsciiCount + perPage - 1) / perPage) + "页", info.Text);

                Image first = Field<PictureBox>(form, "pic_PreFont").Image;
                Call(form, "btn_Down_Click", null, EventArgs.Empty);
                // The page it replaces is released.
                Assert.Throws<ArgumentException>(() => first.Width);
                // Down, then Up through ProcessCmdKey returns to page index 1, so the keys page in
                // the same way as the buttons.
                Call(form, "ProcessCmdKey", new Message(), Keys.Down);
                Call(form, "ProcessCmdKey", new Message(), Keys.Up);
                Assert.Equal(1, Field<int>(form, "curPage"));
                // Page 2 starts with '!' (glyph perPage): its cell is drawn in black.
                Bitmap page = (Bitmap)Field<PictureBox>(form, "pic_PreFont").Image;
                int scale = Field<int>(form, "fontWidth");
                // Each cell pixel is drawn as a square fontWidth pixels wide, offset by 2; at
                // least one lit pixel must come out black on the page.
                Assert.Contains(Enumerable.Range(0, 16 * 16), i => font.GetCell(perPage, i % 16, i / 16) == 1
                    && page.GetPixel(2 + i % 16 * scale, 2 + i / 16 * scale).ToArgb() == Color.Black.ToArgb());

                // Two Up clicks from page 1 stop at page 0 instead of going below it.
                Call(form, "btn_Up_Click", null, EventArgs.Empty);
                Call(form, "btn_Up_Click", null, EventArgs.Empty);
                Assert.Equal(0, Field<int>(form, "curPage"));

                // Enlarging the form recomputes the cell scale and resizes the picture box to 1170
                // by 800.
                form.Size = new Size(1200, 900);
                Application.DoEvents();
                Assert.True(Field<int>(form, "fontWidth") > scale);
                Assert.Equal(new Size(1170, 800), Field<PictureBox>(form, "pic_PreFont").Size);
            }
        }

        [Fact]
        public void FontAddKeepsTheFontFolderSaysWhenItFailsAndAllDeleteEmptiesTheProjectsFonts()
        {
            string path = DemoCopy();
            string dir = Path.GetDirectoryName(path);
            string ttf = Ttf();
            using (MainFrom main = ShowMain(path))
            {
                FontMesageForm form = main.FontForm;
                DataGridView grid = Field<DataGridView>(form, "dg_Font");
                AnswerFontDialog(ttf, 16);
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                File.Copy(ttf, Path.Combine(dir, "big.ttf"));
                AnswerFontDialog(Path.Combine(dir, "big.ttf"), 24);
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                Assert.Equal(2, grid.Rows.Count);
                // The font taken again from the project's Font folder, at another size, keeps
                // its file there.
                string copy = Path.Combine(dir, "Font", Path.GetFileName(ttf));
                // The copy inside Font is added again at size 12, and the message box it raises is
                // answered Yes; the copy's length must still match the original file.
                AnswerFontDialog(copy, 12, DialogResult.Yes);
                Call(form, "btn_Add_Click", null, EventArgs.Empty);
                Assert.Equal(new FileInfo(ttf).Length, new FileInfo(copy).Length);
                Assert.Equal(3, grid.Rows.Count);

                // Delete-all is confirmed with OK and empties both the grid and font_list.
                AnswerMessageBox(DialogResult.OK);
                Call(form, "btn_AllDel_Click", null, EventArgs.Empty);
                Assert.Empty(grid.Rows);
                Assert.Empty(main.Project.font_list);

                // A file where the Font folder goes: the add fails, and says so.
                Directory.Delete(Path.Combine(dir, "Font"), true);
                // A plain file named Font stops the folder from being created, so copying the font
                // fails.
                File.WriteAllText(Path.Combine(dir, "Font"), "");
                Assert.Equal("文件被占用或者不可写入", Message(() =>
                {
                    AnswerFontDialog(ttf, 12);
                    Call(form, "btn_Add_Click", null, EventArgs.Empty);
                }));
                Assert.Empty(grid.Rows);
            }
        }

        [Fact]
        public void FontCellHoldsTheDescender()
        {
            FontModel font = new FontModel(Ttf(), 16, false);
            // bottom gives the lowest lit row of a glyph's 16 by 16 cell, found as the largest lit
            // index divided by 16.
            Func<char, int> bottom = c => Enumerable.Range(0, 256).Where(i => font.GetCell(c - 0x20, i % 16, i / 16) == 1).Max() / 16;
            // The font's descent is a fifth of its line: three of the cell's 16 rows under the x.
            Assert.True(bottom('g') - bottom('x') >= 3);
        }
    }
}
