/*
 * Drives the picture library panel and the picture dialog of a running main form through
 * reflection, and checks tile layout, hit testing, hover tips, add, replace, delete, compression
 * and reload. Each test builds solid-colour PNG files in a temporary folder and feeds them through
 * answered file dialogs. It then calls protected handlers such as OnMouseDown, OnMouseMove and
 * OnPaint with mouse events placed on tile bounds, and reads private fields such as picList and
 * _selectIndex. Modal boxes are answered by WinForms timers that are started before the click that
 * opens them, because PerformClick only returns once the modal loop ends. The static settings
 * changed here, KingPicSize.PicResourcesPath and MyConfig.PicShowModel, carry over between tests;
 * the first one is restored in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HMI.Configuration;
using HMI.From.ResourcesAttrForm;
using HMI.From.ResourcesForm;
using HMI.From.ResourcesForm.PicShowForm;
using ShowPicForm = HMI.From.ResourcesForm.ShowPicForm;
using HMI.MyControl;
using HMI.Protocol;
using Xunit;
using ZenneTro;
using ZenneTro.ProjectInfo;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    public class PictureTests
    {
        /// <summary>
        /// Writes a width by height bitmap filled with one colour to dir/name and returns the full
        /// path. Bitmap.Save overwrites an existing file, which the clash and outside-change tests
        /// rely on to give a file new content under the same name.
        /// </summary>
        private static string Png(string dir, string name, int width, int height, Color color)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                bitmap.Save(path);
            }
            return path;
        }

        /// <summary>
        /// Answers the next message boxes in turn, each with its answer (other dialogs may be
        /// open under them).
        /// </summary>
        private static void AnswerMessageBoxes(params DialogResult[] answers)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while a modal box runs
            // its own message loop.
            Timer timer = new Timer { Interval = 100 };
            Form answered = null;
            int next = 0;
            timer.Tick += (s, e) =>
            {
                // Setting DialogResult closes a box only when its modal loop next runs, so the box
                // answered on the last tick may still be open. It is skipped, and the newest other
                // message box gets the next answer. For example, with answers (Yes, OK) the first
                // box gets Yes and a later, different box gets OK, and then the timer stops. If
                // fewer boxes appear than there are answers, the timer keeps ticking.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.GetType().Name == "MessageBoxForm" && f != answered);
                if (box != null)
                {
                    answered = box;
                    box.DialogResult = answers[next++];
                    if (next == answers.Length)
                    {
                        timer.Dispose();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Reads the main form's private library panel. Tests compare it with later lookups to see
        /// that the same panel is kept across a reopen.
        /// </summary>
        private static ShowPicForm Library(MainFrom main)
        {
            return Field<ShowPicForm>(main, "picForm");
        }

        /// <summary>
        /// Returns the panel's own list object. Tests that hold it see the panel's later removals
        /// and additions without fetching it again.
        /// </summary>
        private static List<PicModel> Pics(ShowPicForm library)
        {
            return Field<List<PicModel>>(library, "picList");
        }

        private static void Mouse(Control control, string method, MouseButtons button, PicModel pic, int clicks = 1)
        {
            // Centre of the tile's last laid-out bounds. For example, bounds (10, 20, 100, 80)
            // give the point (60, 60).
            Point p = new Point(pic.Bounds.X + pic.Bounds.Width / 2, pic.Bounds.Y + pic.Bounds.Height / 2);
            Call(control, method, new MouseEventArgs(button, clicks, p.X, p.Y, 0));
            // A right-button press may open the context menu. It is closed so that no menu stays
            // up over the next simulated press.
            Field<ContextMenuStrip>(control, "menu_MouseRight").Close();
        }

        private static void Click(ShowPicForm library, string item)
        {
            Field<ToolStripMenuItem>(library, item).PerformClick();
            // Refresh paints the panel at once, and painting is where tile bounds are recomputed.
            // Assertions on Bounds that follow a view change depend on this refresh.
            library.Refresh();
        }

        /// <summary>
        /// The project's library of that name, chosen in the project tree of the property panel,
        /// with the pictures added through the library panel's add button.
        /// </summary>
        private static ShowPicForm WithPictures(MainFrom main, string lib, params string[] files)
        {
            // The property panel and the library are shown by clicking the top menu items whose
            // text matches each panel's caption. Each caption must match exactly one item, or
            // Single throws.
            ShowPicForm library = Library(main);
            foreach (Form panel in new Form[] { main.AssetWidget, library })
            {
                main.menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == panel.Text).PerformClick();
            }
            // Tree nodes are looked up by key. Selecting a node switches the library panel to that
            // library.
            main.tv_pro.SelectedNode = main.tv_pro.Nodes[lib];
            if (files.Length > 0)
            {
                // The file dialog answer is queued before btn_Add is clicked, because the click
                // opens the dialog modally and blocks.
                AnswerFileDialog(files);
                Field<Button>(library, "btn_Add").PerformClick();
            }
            library.Refresh();
            return library;
        }

        private static string[] Colours(string dir, int count)
        {
            // Picture i is named "p" + i + ".png", is 40 + 10·i wide and 30 high, and has red
            // channel 40·i. For example, i = 4 gives an 80x30 picture with red 160. FromArgb
            // throws once 40·i passes 255, so count stays at most 7.
            return Enumerable.Range(0, count).Select(i => Png(dir, "p" + i + ".png", 40 + i * 10, 30, Color.FromArgb(i * 40, 100, 200))).ToArray();
        }

        [Fact]
        public void TilesAreLaidOutPerViewAndClicksHitThem()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                ShowPicForm library = WithPictures(main, "ResManage", Colours(TempDir(), 5));
                List<PicModel> pics = Pics(library);
                // Each view is paired with the tile width used to predict the column count. A
                // width of 0 marks the list view, which always has one column.
                foreach (var view in new[] { Tuple.Create("大图ToolStripMenuItem", 400), Tuple.Create("小图ToolStripMenuItem", 120), Tuple.Create("列表ToolStripMenuItem", 0) })
                {
                    Click(library, view.Item1);
                    // Columns are the panel width divided by the tile width, kept between 1 and
                    // the 5 pictures. For example, a 300-pixel panel in the 120 view gives 2
                    // columns.
                    int columns = view.Item2 == 0 ? 1 : Math.Min(5, Math.Max(library.Width / view.Item2, 1));
                    Assert.Equal(columns, pics.Count(p => p.Bounds.Y == pics[0].Bounds.Y));
                    // No two of the five tiles share a location in any view, so every tile can be
                    // hit on its own.
                    Assert.Equal(5, pics.Select(p => p.Bounds.Location).Distinct().Count());
                    Mouse(library, "OnMouseDown", MouseButtons.Left, pics[4]);
                    Assert.Equal(4, Field<int>(library, "_selectIndex"));
                    Mouse(library, "OnMouseDown", MouseButtons.Left, pics[1]);
                    Assert.Equal(1, Field<int>(library, "_selectIndex"));
                }
                // The loop ends in the list view, where consecutive rows are 18 pixels apart.
                Assert.Equal(18, pics[1].Bounds.Y - pics[0].Bounds.Y);

                // Scrolled down, the tiles stay where the scroll puts them however often it paints.
                Click(library, "大图ToolStripMenuItem");
                int top = pics[4].Bounds.Y;
                // Two refreshes at the same scroll value must give the same bounds, so the offset
                // is applied to the layout once and does not build up with each paint.
                Field<MyScrollBar>(library, "myScrollBar_Pic").Value = 100;
                library.Refresh();
                library.Refresh();
                Assert.Equal(top - 100, pics[4].Bounds.Y);

                // The emulator narrows the right dock below a big tile's width: one column still.
                main.dockPanel.DockRightPortion = 380;
                library.Refresh();
                Assert.InRange(library.Width, 1, 399);
                using (Bitmap bitmap = new Bitmap(library.Width, library.Height))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Painting into an offscreen bitmap runs the layout at the narrowed width
                    // without waiting for a window repaint.
                    Call(library, "OnPaint", new PaintEventArgs(g, library.ClientRectangle));
                }
                Assert.Equal(5, pics.Select(p => p.Bounds.Y).Distinct().Count());

                // Scrolled down in the list, a click takes the row drawn under it.
                string dir = TempDir();
                // Forty 8x8 pictures join the five already shown, so the list can scroll well past
                // its first rows.
                AnswerFileDialog(Enumerable.Range(0, 40).Select(i => Png(dir, "q" + i + ".png", 8, 8, Color.Red)).ToArray());
                Field<Button>(library, "btn_Add").PerformClick();
                Click(library, "列表ToolStripMenuItem");
                Field<MyScrollBar>(library, "myScrollBar_Pic").Value = 180;
                library.Refresh();
                // The panel has been scrolled by 180, which is exactly 10 rows of 18 pixels. A
                // click at y 5 therefore lands on the row for index 10, not on the row first laid
                // out at that spot.
                Call(library, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
                Assert.Equal(10, Field<int>(library, "_selectIndex"));
            }
        }

        [Fact]
        public void TileLoadsItsPictureFromTheResourceFolderInTheLayoutAskedFor()
        {
            // The resource folder path is static and shared by every test, so it is saved here and
            // put back in the finally block.
            string saved = KingPicSize.PicResourcesPath;
            // The temporary folder gets a trailing separator. The tile's Path "tile.png" is
            // relative and is looked up under this folder.
            KingPicSize.PicResourcesPath = TempDir() + Path.DirectorySeparatorChar;
            try
            {
                Png(KingPicSize.PicResourcesPath, "tile.png", 64, 64, Color.Red);
                using (ShowPicAndTxt tile = new ShowPicAndTxt())
                {
                    tile.SetImage(new PicModel { Path = "tile.png" });
                    Assert.NotNull(tile.pic_Image.Image);
                    tile.SetPicShowModel(PicShowModel.InsertImg, 100);
                    // In the InsertImg layout at size 100, the 64x64 picture sits at (10, 10) with
                    // its own size kept.
                    Assert.Equal(new Rectangle(10, 10, 64, 64), tile.pic_Image.Bounds);
                }
            }
            finally
            {
                KingPicSize.PicResourcesPath = saved;
            }
        }

        [Fact]
        public void ViewChoiceIsKeptForTheNextPanel()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                ShowPicForm library = WithPictures(main, "CommonPic");
                // Big view is offered only for the ResManage and DeviceImg libraries.
                Click(library, "列表ToolStripMenuItem");
                // Big is not offered for CommonPic, so this click must leave the stored view as
                // List.
                Click(library, "大图ToolStripMenuItem");
                Assert.Equal(PicShowModel.List, MyConfig.PicShowModel);
                Click(library, "小图ToolStripMenuItem");
                // The view choice lives in the static MyConfig. A panel built afterwards starts
                // with the Small item checked and Small as its model.
                using (ShowPicForm next = new ShowPicForm(main))
                {
                    Assert.True(Field<ToolStripMenuItem>(next, "小图ToolStripMenuItem").Checked);
                    Assert.Equal(PicShowModel.Small, Field<PicShowModel>(next, "showModel"));
                }
            }
        }

        [Fact]
        public void HoverShowsNamePathSizeAndBytes()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                string dir = TempDir();
                ShowPicForm library = WithPictures(main, "CommonPic", Png(dir, "logo.png", 64, 48, Color.Red));
                PicModel pic = Pics(library)[0];
                Mouse(library, "OnMouseMove", MouseButtons.None, pic);
                // The tip is a private static field of ToolTipPro and is shared by every library.
                // Its window's Text holds the shown lines.
                ToolTip tip = (ToolTip)typeof(ToolTipPro).GetField("tip", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                string text = Field<Control>(tip, "tooltip_window").Text;
                Assert.StartsWith("logo.png", text);
                // The expected path is joined with backslashes and no separator after the project
                // path, so that path is expected to end with one.
                Assert.Contains(main.Project.ProjectFilePath + "ResManage\\CommonPic\\logo.png", text);
                // The size is written as width "X" height, here 64 and 48, and the byte count is
                // the file length followed by " B".
                Assert.Contains("64X48", text);
                Assert.Contains(new FileInfo(pic.Path).Length + " B", text);

                // Other libraries show the picture's own file, in a tip of its own where the last
                // library's first tip was.
                library = WithPictures(main, "DeviceImg", Png(dir, "d0.png", 8, 8, Color.Red), Png(dir, "d1.png", 8, 8, Color.Red));
                pic = Pics(library)[0];
                Mouse(library, "OnMouseMove", MouseButtons.None, pic);
                // For DeviceImg the tip line holds the picture's own Path, prefixed with "路径：" and
                // ending in a newline, instead of the library folder path.
                Assert.Contains("路径：" + pic.Path + "\n", Field<Control>(tip, "tooltip_window").Text);

                // An empty library chosen after them: a move over the panel finds no picture.
                library = WithPictures(main, "ResManage");
                // The coordinates come from a picture of the previous library. With an empty list
                // this move must finish without throwing, and nothing is asserted.
                Mouse(library, "OnMouseMove", MouseButtons.None, pic);
            }
        }

        [Fact]
        public void AddCopiesIntoTheLibraryFolderAndAClashReplaces()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                string dir = TempDir();
                ShowPicForm library = WithPictures(main, "CommonPic", Png(dir, "a.png", 20, 10, Color.Red), Png(dir, "b.png", 30, 10, Color.Blue));
                string folder = Path.Combine(main.Project.ProjectFilePath, "ResManage", "CommonPic");
                // Both files are copied into ResManage/CommonPic under their own names, and the
                // list keeps them in the order added, each with its own PicID.
                Assert.Equal(new[] { "a.png", "b.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(new[] { "a.png", "b.png" }, Pics(library).Select(p => p.Name));
                Assert.Equal(2, Pics(library).Select(p => p.PicID).Distinct().Count());
                // The tree node's text shows the picture count in brackets.
                Assert.Contains("CommonPic (2)", main.tv_pro.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // A different, 50x40 picture is written under the name that already exists in the
                // library.
                Png(dir, "a.png", 50, 40, Color.Green);
                // Yes is passed with the file list. The result is checked to be one a.png entry,
                // not two, pointing at the library copy and carrying the new size.
                AnswerFileDialog(new[] { Path.Combine(dir, "a.png") }, DialogResult.Yes);
                Field<Button>(library, "btn_Add").PerformClick();
                PicModel replaced = Pics(library).Single(p => p.Name == "a.png");
                Assert.Equal(2, Pics(library).Count);
                Assert.Equal(Path.Combine(folder, "a.png"), replaced.Path);
                Assert.Equal(new Size(50, 40), new Size(replaced.Width, replaced.Height));
                // The copied file itself is 50 wide, not only the model. The using block disposes
                // the image and releases its lock on the file.
                using (Image copied = Image.FromFile(replaced.Path))
                {
                    Assert.Equal(50, copied.Width);
                }
            }
        }

        [Fact]
        public void DeleteKeepsPicturesThatWidgetsUse()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                string dir = TempDir();
                ShowPicForm library = WithPictures(main, "CommonPic", Colours(dir, 4));
                List<PicModel> pics = Pics(library);
                PicModel used = pics[1];
                // Page 1's first widget now refers to picture 1 by id. This is what keeps that
                // picture from being deleted.
                main.Project.PageList[1].Controls[0].PictureID = used.PicID;

                Mouse(library, "OnMouseDown", MouseButtons.Right, used);
                // The OK answer closes the box shown when the selected picture is still in use.
                // The list must still hold it.
                AnswerMessageBox(DialogResult.OK);
                Field<Button>(library, "btn_Del").PerformClick();
                Assert.Contains(used, pics);

                // The kept picture is deselected by hand. The two right presses that follow both
                // stay selected, so one delete removes pictures 0 and 3.
                used.Select = false;
                Mouse(library, "OnMouseDown", MouseButtons.Right, pics[0]);
                Mouse(library, "OnMouseDown", MouseButtons.Right, pics[3]);
                string[] gone = { pics[0].Path, pics[3].Path };
                Field<Button>(library, "btn_Del").PerformClick();
                Assert.Equal(new[] { "p1.png", "p2.png" }, pics.Select(p => p.Name));
                // Deleting also removes the files from the library folder.
                Assert.DoesNotContain(gone, File.Exists);

                // Delete-all asks for confirmation (Yes) and then shows a box about the picture
                // still in use (OK). It keeps that picture and its file, and that file is the only
                // one left in the folder.
                AnswerMessageBoxes(DialogResult.Yes, DialogResult.OK);
                Field<Button>(library, "btn_AllDel").PerformClick();
                Assert.Equal(new[] { used }, pics);
                Assert.True(File.Exists(used.Path));
                Assert.Single(Directory.GetFiles(Path.GetDirectoryName(used.Path)));

                // Once no widget uses it, the last picture goes too; a move before the panel
                // paints again finds no picture.
                main.Project.PageList[1].Controls[0].PictureID = -1;
                AnswerMessageBoxes(DialogResult.Yes);
                Field<Button>(library, "btn_AllDel").PerformClick();
                Assert.Empty(pics);
                // The list is empty but no paint has run since. A move over the panel must still
                // not hit a stale tile.
                Call(library, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
            }
        }

        [Fact]
        public void ReplaceKeepsTheIdThatWidgetsUse()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                string dir = TempDir();
                ShowPicForm library = WithPictures(main, "CommonPic", Colours(dir, 3));
                PicModel old = Pics(library)[1];
                // Opening page 0 gives the double-click a current page to put the new widget on.
                // The widget is then the last control of that page.
                main.OpenPage(0);
                Mouse(library, "OnMouseDown", MouseButtons.Left, old);
                Mouse(library, "OnMouseDoubleClick", MouseButtons.Left, old, 2);
                ControlBasic widget = main.Project.CurPage.Controls.Last();
                // The property panel came to the front; the library's tab is clicked again.
                library.Activate();

                // The right press selects the picture that the replace button acts on.
                Mouse(library, "OnMouseDown", MouseButtons.Right, old);
                AnswerFileDialog(new[] { Png(dir, "new.png", 70, 20, Color.Black) });
                Field<Button>(library, "btn_Replace").PerformClick();
                PicModel now = Pics(library)[1];
                // The replaced entry stays at index 1 with the new file name. It keeps its PicID,
                // so the widget on the page still finds it.
                Assert.Equal(new[] { "p0.png", "new.png", "p2.png" }, Pics(library).Select(p => p.Name));
                Assert.Equal(old.PicID, now.PicID);
                Assert.Equal(Path.Combine(Path.GetDirectoryName(old.Path), "new.png"), now.Path);
                Assert.True(File.Exists(now.Path));
                Assert.Equal(70, now.Img.Width);
                // The property panel counts exactly one reference to that id, which is the widget
                // added above.
                Assert.Equal(1, main.AssetWidget.GetReferenceNum("PictureID", now.PicID.ToString()));
                Assert.Same(now, ZenneTro.ResourceManage.t_Pic.FindPic(widget.PictureID));

                // Nothing selected: the panel says so and copies nothing.
                now.Select = false;
                // OK answers the box that says nothing is selected. No file may be copied into the
                // library folder.
                AnswerFileDialog(new[] { Png(dir, "other.png", 10, 10, Color.Black) }, DialogResult.OK);
                Field<Button>(library, "btn_Replace").PerformClick();
                Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(old.Path), "other.png")));
            }
        }

        [Fact]
        public void CompressionSizeAndRescaledImport()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                string dir = TempDir();
                // Two pictures go into ResManage: a 200x100 photo and a 400x40 strip that is much
                // wider than the big view's box.
                ShowPicForm library = WithPictures(main, "ResManage", Png(dir, "photo.png", 200, 100, Color.Orange), Png(dir, "x.png", 400, 40, Color.Red));
                PicModel pic = Pics(library)[0];

                // A picture much wider than the big view's 200x160 box is shrunk into it, whole.
                Click(library, "大图ToolStripMenuItem");
                using (Bitmap bitmap = new Bitmap(library.Width, 1000))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // The panel is painted onto a 1000-pixel-high bitmap so that both big tiles
                    // are drawn in full.
                    Call(library, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, bitmap.Size)));
                    int y = Pics(library)[1].Bounds.Y + 81;
                    // Scaled by 200/400, the 400x40 strip becomes 200x20. A row 81 pixels below
                    // its tile's top crosses it, so about 200 red pixels are counted. The range
                    // allows for edge pixels.
                    Assert.InRange(Enumerable.Range(0, bitmap.Width).Count(x => bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()), 190, 200);
                }
                Mouse(library, "OnMouseDown", MouseButtons.Right, pic);

                AnswerMessageBox(DialogResult.OK);
                // Setting the compression quality rewrites the selected file as a JPEG named with
                // "_90" after the stem. The model's Path follows the new file.
                Field<ToolStripMenuItem>(library, "设置压缩质量ToolStripMenuItem").PerformClick();
                Assert.Equal(Path.Combine(Path.GetDirectoryName(pic.Path), "photo_90.jpg"), pic.Path);
                using (Image jpeg = Image.FromFile(pic.Path))
                {
                    // The format is checked by the decoder's GUID, not by the file extension.
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, jpeg.RawFormat.Guid);
                }

                // The file is changed outside: its size is read again, then the shown size follows.
                Png(Path.GetDirectoryName(pic.Path), "photo_90.jpg", 100, 40, Color.Orange);
                int width = pic.ImageWidth;
                // Resetting the size rereads the file into Width and Height but leaves ImageWidth
                // as it was.
                Field<ToolStripMenuItem>(library, "btn_reset_size").PerformClick();
                Assert.Equal(new Size(100, 40), new Size(pic.Width, pic.Height));
                Assert.Equal(width, pic.ImageWidth);
                AnswerMessageBox(DialogResult.Yes);
                Field<ToolStripMenuItem>(library, "btn_ResetLoad").PerformClick();
                // After the reload, ImageWidth, ImageHeight and the loaded image are expected at
                // 100x50, which is not the file's 100x40. This matches the first photo's 2:1 shape
                // at width 100.
                Assert.Equal(new Size(100, 50), new Size(pic.ImageWidth, pic.ImageHeight));
                Assert.Equal(new Size(100, 50), pic.Img.Size);
            }
        }

        [Fact]
        public void DoubleClickPutsThePictureOnThePageAndRightClickShowsIt()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                ShowPicForm library = WithPictures(main, "CommonPic", Colours(TempDir(), 2));
                PicModel pic = Pics(library)[1];
                main.OpenPage(2);
                Mouse(library, "OnMouseDown", MouseButtons.Left, pic);
                // The left press selects the tile first, and then a two-click event adds a PICTURE
                // widget to the open page 2. The widget gets the picture's id and size and becomes
                // the property grid's selected object.
                Mouse(library, "OnMouseDoubleClick", MouseButtons.Left, pic, 2);
                ControlBasic widget = main.Project.PageList[2].Controls.Last();
                Assert.Equal(ControlType.PICTURE, widget.Type);
                Assert.Equal(pic.PicID, widget.PictureID);
                Assert.Equal(new Size(pic.Width, pic.Height), widget.Bounds.Size);
                Assert.Same(widget, main.AssetWidget.controlGrid.SelectedObject);

                // A right press shows the picture in the property panel's picture grid and
                // switches that panel to its tab 1.
                Mouse(library, "OnMouseDown", MouseButtons.Right, Pics(library)[0]);
                Assert.Same(Pics(library)[0], main.AssetWidget.picGrid.SelectedObject);
                Assert.Equal(1, main.tabProperty.SelectedIndex);
            }
        }

        [Fact]
        public void LibrariesComeBackWhenTheProjectIsOpenedAgain()
        {
            string path = DemoCopy();
            string dir = TempDir();
            using (MainFrom main = ShowMain(path))
            {
                WithPictures(main, "CommonPic", Colours(dir, 2));
                WithPictures(main, "DeviceImg", Png(dir, "dev.png", 8, 8, Color.Red));
                // Clearing the data drops the project and hides the library panel. Reopening the
                // same file shows it again.
                main.ClearData();
                Assert.Null(main.Project);
                Assert.True(Library(main).IsHidden);
                main.OpenDoc(path, false);
                Assert.False(Library(main).IsHidden);
                // With no files, this only shows the panels and selects NativePic, so the later
                // node changes actually switch libraries.
                WithPictures(main, "NativePic");
                main.tv_pro.SelectedNode = main.tv_pro.Nodes["CommonPic"];
                Assert.Equal(new[] { "p0.png", "p1.png" }, Pics(Library(main)).Select(p => p.Name));
                // 40 is p0's width from Colours, read back from the reopened project.
                Assert.Equal(40, Pics(Library(main))[0].Img.Width);
                main.tv_pro.SelectedNode = main.tv_pro.Nodes["DeviceImg"];
                Assert.Equal("dev.png", Pics(Library(main)).Single().Name);
            }
        }

        /// <summary>
        /// Opens the picture dialog from its menu item and runs the body while it shows; the
        /// dialog is closed after it.
        /// </summary>
        private static void InDialog(MainFrom main, Action<From.ResourcesAttrForm.ShowPicForm> body)
        {
            // The dialog is a private field of the main form and is opened from the menu item that
            // carries its caption.
            From.ResourcesAttrForm.ShowPicForm dialog = Field<From.ResourcesAttrForm.ShowPicForm>(main, "picDialog");
            Exception failure = null;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The timer is disposed before the body runs, so the body runs once even though it
                // opens nested modal dialogs that keep the message loop turning.
                timer.Dispose();
                try
                {
                    body(dialog);
                }
                catch (Exception ex)
                {
                    // An exception thrown inside a tick handler would not reach the test. It is
                    // kept here and rethrown once the dialog's modal loop has ended.
                    failure = ex;
                }
                // Closing the dialog ends its modal loop, so the PerformClick below returns.
                dialog.Close();
            };
            timer.Start();
            main.menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == dialog.Text).PerformClick();
            if (failure != null)
            {
                throw new Exception("in the dialog", failure);
            }
        }

        private static void Press(Form dialog, PicModel pic, MouseButtons button = MouseButtons.Left)
        {
            // The panel is repainted first, so LX and LY hold the layout the press is tested
            // against.
            Field<Panel>(dialog, "panel_Main").Refresh();
            // The press lands 10 pixels right of LX and 100 pixels above LY, a point inside the
            // tile in these dialog views.
            Call(dialog, "OnMouseDown", new MouseEventArgs(button, 1, pic.LX + 10, pic.LY - 100, 0));
            Field<ContextMenuStrip>(dialog, "menu_MouseRight").Close();
        }

        [Fact]
        public void DialogKeepsTheProjectsPicturesAndTheWidgetsThatUseThem()
        {
            string path = DemoCopy();
            string dir = TempDir();
            // The dialog stores picture files in a Res folder beside the project file.
            string res = Path.Combine(Path.GetDirectoryName(path), "Res");
            using (MainFrom main = ShowMain(path))
            {
                ProjectManage project = main.Project;
                ControlBasic used = project.PageList[0].Controls[0];
                ControlBasic off = project.PageList[0].Controls[1];
                InDialog(main, dialog =>
                {
                    AnswerFileDialog(new[] { Png(dir, "a.png", 30, 20, Color.Red) });
                    Field<Button>(dialog, "btn_Add").PerformClick();
                    AnswerFileDialog(new[] { Png(dir, "b.png", 40, 20, Color.Blue) });
                    Field<Button>(dialog, "btn_Add").PerformClick();
                    List<PicModel> pics = project.PicList;
                    PicModel a = pics[0];
                    // The first two pictures get ids 1 and 101.
                    Assert.Equal(new[] { 1, 101 }, pics.Select(p => p.PicID));
                    Assert.True(File.Exists(Path.Combine(res, a.PicName)));
                    // int.Parse throws unless the stored file name's stem is a number, so this
                    // line checks that stored names are numeric.
                    int.Parse(Path.GetFileNameWithoutExtension(a.PicName));

                    // Pages and widgets refer to dialog pictures by PicName, not by id. The
                    // disabled widget "off" is the one that later replacements and deletions leave
                    // alone.
                    project.PageList[0].backgroundPic = used.selectPicIndex = off.selectPicIndex = a.PicName;
                    used.stateList.Add(new ControlBasic.ControlState { selectPicIndex = a.PicName });
                    off.enable = false;
                    // Both views draw the first tile from y 10 to 190: its lowest pixels select it.
                    foreach (string view in new[] { "小图ToolStripMenuItem", "大图ToolStripMenuItem" })
                    {
                        Field<ToolStripMenuItem>(dialog, view).PerformClick();
                        Call(dialog, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, a.LX + 10, 190, 0));
                        Assert.Equal(0, Field<int>(dialog, "_selectIndex"));
                        // One pixel above the tile's top edge at y 10 hits nothing, and
                        // _selectIndex goes back to -1.
                        Call(dialog, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, a.LX + 10, 9, 0));
                        Assert.Equal(-1, Field<int>(dialog, "_selectIndex"));
                    }
                    Press(dialog, a);
                    Assert.Equal(1, a.State);
                    Bitmap shown = a.Pic;
                    Field<Panel>(dialog, "panel_Main").Refresh();
                    // Repainting keeps the same Pic bitmap object for a selected tile instead of
                    // building a new one.
                    Assert.Same(shown, a.Pic);
                    Assert.Same(a, main.AssetWidget.picGrid.SelectedObject);

                    AnswerFileDialog(new[] { Png(dir, "c.png", 50, 20, Color.Green) });
                    Field<Button>(dialog, "btn_Replace").PerformClick();
                    // Replacing keeps PicID 1 under a new file name. The background and the
                    // enabled widget, including its state list, follow the new name, while the
                    // disabled widget keeps the old one.
                    PicModel c = pics[0];
                    Assert.Equal(1, c.PicID);
                    Assert.NotEqual(a.PicName, c.PicName);
                    Assert.Equal(c.PicName, project.PageList[0].backgroundPic);
                    Assert.Equal(new[] { c.PicName, c.PicName }, new[] { used.selectPicIndex, used.stateList[0].selectPicIndex });
                    Assert.Equal(a.PicName, off.selectPicIndex);

                    // Pictures added after the compression setting are stored with it.
                    Timer answer = new Timer { Interval = 300 };
                    answer.Tick += (s, e) =>
                    {
                        // The quality form is found among the open forms. Setting its DialogResult
                        // closes it, and the message box that follows is answered by a second
                        // timer started here.
                        ShowPicSetForm set = Application.OpenForms.OfType<ShowPicSetForm>().FirstOrDefault();
                        if (set != null)
                        {
                            answer.Dispose();
                            Field<NumericUpDown>(set, "num_Quality").Value = 40;
                            set.DialogResult = DialogResult.OK;
                            AnswerMessageBoxes(DialogResult.OK);
                        }
                    };
                    answer.Start();
                    Field<ToolStripMenuItem>(dialog, "设置压缩质量ToolStripMenuItem").PerformClick();
                    Assert.Equal(40, main.picSetting.PicQualityValue);
                    AnswerFileDialog(new[] { Png(dir, "d.png", 60, 20, Color.Black) });
                    Field<Button>(dialog, "btn_Add").PerformClick();
                    // The picture added after the setting is stored in Res as a JPEG.
                    using (Image stored = Image.FromFile(Path.Combine(res, pics[2].PicName)))
                    {
                        Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, stored.RawFormat.Guid);
                    }

                    // A size changed in the property panel is restored from the library.
                    c.Width = 5;
                    Press(dialog, c);
                    // Resetting the size restores c's width of 50 from its file.
                    Field<ToolStripMenuItem>(dialog, "btn_reset_size").PerformClick();
                    Assert.Equal(50, c.Width);

                    Field<ToolStripMenuItem>(dialog, "列表ToolStripMenuItem").PerformClick();
                    Field<Panel>(dialog, "panel_Main").Refresh();
                    PicModel last = pics[2];
                    // In the list view, rows are 35 pixels apart and the first row starts at 35.
                    // Row i therefore spans 35·(i+1) to 35·(i+2), so y 110 falls in row 2, which
                    // holds the last picture.
                    Call(dialog, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, 35 * 3 + 5, 0));
                    Assert.Equal(1, last.State);
                    used.selectPicIndex = last.PicName;
                    string lastFile = Path.Combine(res, last.PicName);
                    // The Delete key removes the selected picture and clears the widget's
                    // reference to it.
                    Call(dialog, "ProcessDialogKey", Keys.Delete);
                    Assert.Equal(2, pics.Count);
                    // The tiles are laid out again: the mouse where the last one was hits nothing.
                    Assert.Equal(1, Field<int>(dialog, "_endIndex"));
                    Call(dialog, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, last.LX + 10, last.LY - 100, 0));
                    // With the list laid out again, a right press at the removed tile's old place
                    // must not select anything or throw.
                    Press(dialog, last, MouseButtons.Right);
                    Assert.False(File.Exists(lastFile));
                    Assert.Equal("", used.selectPicIndex);
                    // The saved project file lists the same names as memory. ReadNames reads them
                    // from disk.
                    Assert.Equal(pics.Select(p => p.PicName), ReadNames(path));

                    AnswerMessageBoxes(DialogResult.OK);
                    Field<Button>(dialog, "btn_AllDel").PerformClick();
                    Assert.Empty(pics);
                    // The mouse over the first row's place hits nothing.
                    Call(dialog, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 35 + 5, 0));
                    // After delete-all there are no tiles, so _mouseSelectIndex stays at -1.
                    Assert.Equal(-1, Field<int>(dialog, "_mouseSelectIndex"));
                    Assert.Equal("", used.stateList[0].selectPicIndex);
                    // The disabled widget still holds a's name, and the saved picture list is
                    // empty.
                    Assert.Equal(a.PicName, off.selectPicIndex);
                    Assert.Empty(ReadNames(path));
                });
            }
        }

        [Fact]
        public void DialogReplacesTheSelectedPictureThoughTheMouseMovesMeanwhile()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                string dir = TempDir();
                InDialog(main, dialog =>
                {
                    foreach (string file in Colours(dir, 3))
                    {
                        AnswerFileDialog(new[] { file });
                        Field<Button>(dialog, "btn_Add").PerformClick();
                    }
                    List<PicModel> pics = main.Project.PicList;
                    string[] names = pics.Select(p => p.PicName).ToArray();
                    // Picture 1 is selected before the replace starts.
                    Press(dialog, pics[1]);
                    // While the file dialog is open the mouse passes over picture 0.
                    Timer hover = new Timer { Interval = 100 };
                    hover.Tick += (s, e) =>
                    {
                        // The file dialog is detected by its type name among the open modal forms.
                        // The move over picture 0 happens while that dialog is up.
                        if (Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.GetType().Name == "DialogForm"))
                        {
                            hover.Dispose();
                            Call(dialog, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, pics[0].LX + 10, pics[0].LY - 100, 0));
                        }
                    };
                    hover.Start();
                    AnswerFileDialog(new[] { Png(dir, "new.png", 70, 20, Color.Black) });
                    Field<Button>(dialog, "btn_Replace").PerformClick();
                    // Only the selected picture 1 is replaced, to the 70-wide file. Pictures 0 and
                    // 2 keep their names, even though the mouse moved over picture 0 in the
                    // meantime.
                    Assert.Equal(new[] { names[0], names[2] }, new[] { pics[0].PicName, pics[2].PicName });
                    Assert.NotEqual(names[1], pics[1].PicName);
                    Assert.Equal(70, pics[1].Width);
                });
            }
        }

        [Fact]
        public void PictureListPutsItsPicturesOnItsPanel()
        {
            using (Form host = new Form())
            {
                BasicPicListControl list = new BasicPicListControl { Dock = DockStyle.Fill };
                // The list control is placed inside a docked panel on a shown form, so it has real
                // sizes to lay out against.
                host.Controls.Add(new Panel { Dock = DockStyle.Fill, Controls = { list } });
                host.Show();
                Panel panel = Field<Panel>(list, "panel_PicShow");
                list.picControls = Enumerable.Range(0, 3).Select(i => (Control)new ShowPicAndTxt()).ToList();
                list.showModel = PicShowModel.Small;
                list.RefreshPic();
                // RefreshPic adds the tile controls to panel_PicShow in list order.
                Assert.Equal(list.picControls, panel.Controls.Cast<Control>());
                // One below the other, a panel's width (less 20, plus 37 for the caption) apart.
                Assert.Equal(new[] { 0, 1, 2 }.Select(i => 5 + i * (panel.Width + 17)), list.picControls.Select(c => c.Top));

                // The big view shows the selected picture alone.
                list.selectPic = new ShowPicAndTxt { DefalultImg = new Bitmap(40, 30) };
                list.showModel = PicShowModel.Big;
                list.RefreshPic();
                Assert.Same(list.picControls.Single(), panel.Controls.Cast<Control>().Single());
            }
        }

        private static string[] ReadNames(string path)
        {
            // The project file is opened again from disk, so the names come from what was saved
            // and not from the running project.
            ProjectManage project = ProjectManage.Open(path);
            project.PicManage("/Res/");
            return project.PicList.Select(p => p.PicName).ToArray();
        }
    }
}
