/*
 * Checks the software-configuration dialog and the demo dialog, along with what their choices
 * change in the main window and the stored settings. Each test queues a chain of steps with Steps
 * and then opens the dialog through a menu command. The steps run on timer ticks inside the
 * dialog's modal loop, and each one is retried until its form or message box is up; Box records
 * every answered message box's text in boxes. The constructor restores the config files and
 * deletes the saved config, and Reload clears AppConfigInfo's cached instance so the next access
 * reads the files again. Dispose puts back the language and the theme.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HMI.From.FormChild;
using HMI.From.FormFileMenu;
using HMI.MyControl;
using HMI.MyControl.DemoShow;
using HMI.Theme;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenneTro;
using ZenneTro.ATKDemoManage;
using ZenneTro.ATKDemoManage.DemoBase;
using static HMI.Tests.TestSupport;

namespace HMI.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is built, before the test runs, so Dispose can put the theme
        /// back.
        /// </summary>
        private readonly int themeIndex = Properties.Settings.Default.ThemeIndex;
        /// <summary>
        /// Texts of the message boxes answered by Box, in the order they came.
        /// </summary>
        private readonly List<string> boxes = new List<string>();

        /// <summary>
        /// The shipped config files again, and the settings start unsaved.
        /// </summary>
        public SettingsTests()
        {
            CopyConfig();
            // Deleting the saved config and clearing the cached instance makes AppConfigInfo start
            // from the shipped files.
            File.Delete(AppConfigInfo.ConfigPath);
            Reload();
        }

        public void Dispose()
        {
            File.Delete(AppConfigInfo.ConfigPath);
            Reload();
            // The table keeps the language a test chose: the saved one is read again.
            LanguageMgr.AddResources(AppConfigInfo.LanguagePath + (LanguageMgr.CurrentLanguage = AppConfigInfo.Instance.Language) + ".lang");
            Properties.Settings.Default.ThemeIndex = themeIndex;
        }

        private static void Reload()
        {
            // Setting the private static field to null makes the next Instance access build a new
            // object from the files.
            typeof(AppConfigInfo).GetField("instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
        }

        private static Form Modal()
        {
            // The last modal form is the one on top, so a nested dialog is found before its owner.
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
        }

        /// <summary>
        /// Runs the steps one a timer tick while the program's dialogs are up; a step that
        /// returns false is tried again on the next tick.
        /// </summary>
        private static void Steps(params Func<bool>[] steps)
        {
            int next = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Once every step has run, the timer disposes itself on the following tick.
                if (next >= steps.Length)
                {
                    timer.Dispose();
                    return;
                }
                // next is advanced before the step runs and put back if the step fails, so a
                // failed step is tried again on the next tick.
                int i = next++;
                if (!steps[i]())
                {
                    next = i;
                }
            };
            timer.Start();
        }

        private Func<bool> Box(DialogResult answer)
        {
            return () =>
            {
                Form box = Modal();
                // Only the program's own message box counts; any other modal form leaves the step
                // to be retried.
                if (box == null || box.GetType().Name != "MessageBoxForm")
                {
                    return false;
                }
                boxes.Add(Field<string>(box, "msgbox_text"));
                box.DialogResult = answer;
                return true;
            };
        }

        /// <summary>
        /// Acts on the dialog once it is up, after the timer tick: Mono does not tick a timer again
        /// while its tick waits on a message box that the action opens.
        /// </summary>
        private static Func<bool> In<T>(Action<T> act) where T : Form
        {
            return () =>
            {
                T form = Modal() as T;
                if (form != null)
                {
                    form.BeginInvoke(new Action(() => act(form)));
                }
                // True is returned once the form is found, so the chain moves on even though the
                // action runs later.
                return form != null;
            };
        }

        private static Func<bool> Close<T>() where T : Form
        {
            return In<T>(f => f.Close());
        }

        private static void Pick(Form form, string combo, int index)
        {
            Field<ComboBox>(form, combo).SelectedIndex = index;
        }

        private static string DemoFolder()
        {
            string dir = TempDir();
            // A single BTN control in a 320 by 240 layout, saved as Old.control, so the folder
            // shows one page named Old.
            File.WriteAllText(Path.Combine(dir, "Old.control"), "{ \"size\": \"320, 240\", \"Controls\": [ { \"Type\": \"BTN\", \"Name\": \"BTN1\", \"Width\": 100, \"Height\": 40 } ] }");
            return dir;
        }

        private static PageUIShowForm DemoPage(MainFrom main, string name)
        {
            // Single fails the test if the page is open twice or not at all.
            return main.dockPanel.Documents.OfType<PageUIShowForm>().Single(f => f.Text == name);
        }

        [Fact]
        public void FontFamilyReopensDemoPagesInThatFontAndWarnsOfAMissingHzkFile()
        {
            string dir = DemoFolder();
            AppConfigInfo.DemoPath = dir;
            FontStyleMgr.HZKPath = dir;
            // An empty 宋体.HZK file is present, so only the other family raises a warning.
            File.WriteAllText(Path.Combine(dir, "宋体.HZK"), "");
            using (MainFrom main = ShowMain())
            {
                // Opening the dialog shows the folder's pages once (宋体 is there), then 微软雅黑 is
                // picked, whose .HZK file is not.
                Steps(In<FormFileMenu_SoftwareConfig>(f => Pick(f, "cmb_FontFamily", 1)), Box(DialogResult.OK),
                    In<FormFileMenu_SoftwareConfig>(f => Pick(f, "cmb_FontFamily", 0)), Close<FormFileMenu_SoftwareConfig>());
                // 设置 opens the dialog modally, and the queued steps run and close it before this
                // call returns.
                main.ActionCommand("设置");
                Assert.Single(boxes);
                Assert.Contains("微软雅黑.HZK", boxes[0]);
                // The Old page's content uses 宋体's font, and only one demo page is open, so the
                // folder's pages were not opened twice.
                Assert.Same(FontStyleMgr.FindFont("宋体").Font, DemoPage(main, "Old").ContentForm.Font);
                Assert.Single(main.dockPanel.Documents.OfType<PageUIShowForm>());
            }
        }

        private static IEnumerable<string> Captions(Control control)
        {
            // Text boxes and list controls are left out, and every other control's Text is taken,
            // parent first, then its children depth first.
            return (control is TextBoxBase || control is ListControl ? new string[0] : new[] { control.Text }).Concat(control.Controls.Cast<Control>().SelectMany(Captions));
        }

        [Fact]
        public void LanguageIsStoredAfterConfirmRestoredOnCancelAndGivesItsCaptions()
        {
            string[] before = null, english = null, chinese = null;
            string state = null, notice = null, rowEnglish = null, rowChinese = null;
            // Starts at -1 until the step reads it, so the later assert on 0 shows that cancelling
            // put the first language back.
            int cancelled = -1;
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // The settings grid's row caption is read from the table each time it is asked for.
                Func<string> row = () => TypeDescriptor.GetProperties(Field<PropertyGrid>(main.sysConfigForm, "Properties").SelectedObject)["text"].DisplayName;
                // The page list's delete prompt takes its text, with the page's name, from the table.
                PageManageForm list = (PageManageForm)main.leftSideFrom;
                // The page at index 2 is selected so that KeyDown_Del asks about it; the prompts
                // name it Page2.
                list.SelectPage(main.Project.PageList[2]);
                main.MenuShow = true;
                // The chain picks English and cancels, then picks it again and accepts two boxes.
                // It reads the English captions, tries the audio replace and a page delete, and
                // cancels the delete. It then picks Chinese, accepts two boxes, reads the
                // captions, cancels another delete and closes the dialog.
                Steps(In<FormFileMenu_SoftwareConfig>(f => { before = Captions(f).ToArray(); Pick(f, "cmb_Language", 1); }), Box(DialogResult.Cancel),
                    In<FormFileMenu_SoftwareConfig>(f => { cancelled = Field<ComboBox>(f, "cmb_Language").SelectedIndex; Pick(f, "cmb_Language", 1); }),
                    Box(DialogResult.OK), Box(DialogResult.OK),
                    In<FormFileMenu_SoftwareConfig>(f =>
                    {
                        english = Captions(f).ToArray();
                        ComboBox languages = Field<ComboBox>(f, "cmb_Language");
                        // state joins the language names, the chosen index, the stored and current
                        // language and the dock panel's left width, so that one assert checks them
                        // all.
                        state = string.Join("|", languages.Items.Cast<ComboBoxItemData>().Select(i => i.Text)) + $" {languages.SelectedIndex} {AppConfigInfo.Instance.Language} {LanguageMgr.CurrentLanguage} {main.dockPanel.DockLeftPortion}";
                        rowEnglish = row();
                        // With no audio selected, replace only writes a notice to the status bar,
                        // which is read next while English is active.
                        Call(main.AudioForm, "btn_Replace_Click", null, EventArgs.Empty);
                        notice = Field<ToolStripStatusLabel>(main, "statusLabel").Text;
                        Call(list, "KeyDown_Del");
                    }), Box(DialogResult.Cancel), In<FormFileMenu_SoftwareConfig>(f => Pick(f, "cmb_Language", 0)), Box(DialogResult.OK), Box(DialogResult.OK),
                    In<FormFileMenu_SoftwareConfig>(f => { chinese = Captions(f).ToArray(); rowChinese = row(); Call(list, "KeyDown_Del"); }), Box(DialogResult.Cancel), Close<FormFileMenu_SoftwareConfig>());
                Field<Button>(Hosted<FormFileMenu_Menu>(main), "btn_Option").PerformClick();
            }
            // Cancel, then OK and the font handler's one note that no demo folder is set, each time.
            Assert.Equal(0, cancelled);
            // Seven boxes: the cancel, two after accepting English, the English delete prompt, two
            // after accepting Chinese, and the Chinese delete prompt.
            Assert.Equal(7, boxes.Count);
            Assert.Contains("demo folder is not set", boxes[2]);
            Assert.Equal("Chinese|English 1 English English 240", state);
            Assert.Equal("软件配置", before[0]);
            Assert.Equal("Software Configuration", english[0]);
            Assert.Contains("Unchecked: script blocks are off", english);
            // Every caption, the demo folder note, the delete prompt and the second prompt are in English.
            Assert.All(english.Concat(boxes.Skip(2).Take(3)), t => Assert.True(t.All(c => c < 128), t));
            Assert.Equal("Delete the page Page2?", boxes[3]);
            // Back in Chinese, every caption equals the one read before any change.
            Assert.Equal(before, chinese);
            Assert.Equal("确定删除页面 Page2 吗？", boxes[6]);
            Assert.Equal("Text 文本", rowEnglish + " " + rowChinese);
            Assert.Equal("Select the audio resource first!", notice);
        }

        [Fact]
        public void ThemeChoiceRethemesTheDockPanelAndKeepsItsPanels()
        {
            using (MainFrom main = ShowMain(DemoCopy()))
            {
                // The layout records each content's text, dock state and visibility, so a panel
                // lost or moved by the new theme shows up as a difference.
                Func<string> layout = () => string.Join("|", main.dockPanel.Contents.OfType<DockContent>().Select(c => c.Text + c.DockState + c.Visible));
                string before = layout();
                Steps(In<FormFileMenu_SoftwareConfig>(f => Pick(f, "cmb_SoftworeTheme", 2)), Close<FormFileMenu_SoftwareConfig>());
                main.ActionCommand("设置");
                // The dock panel now uses ThemeBases entry 2, and index 2 is stored in the
                // settings.
                Assert.Same(ThemeManage.ThemeBases[2], main.dockPanel.Theme);
                Assert.Equal(2, Properties.Settings.Default.ThemeIndex);
                Assert.Equal(before, layout());
            }
        }

        [Fact]
        public void CheckButtonsSetTheirFlagsAndTheSettingsFileKeepsThem()
        {
            string caption = null;
            using (MainFrom main = ShowMain())
            {
                Steps(In<FormFileMenu_SoftwareConfig>(f =>
                {
                    foreach (string name in new[] { "mbck_enableScriptBlockly", "mbck_enableCoord", "mbck_enableControlID", "mbck_mouserCenter" })
                    {
                        // Each toggle is clicked once, then mbck_mouserCenter a second time, so it
                        // ends unchecked while the other three end checked.
                        Call(Field<myButtonCheck>(f, name), "OnClick", EventArgs.Empty);
                    }
                    Call(Field<myButtonCheck>(f, "mbck_mouserCenter"), "OnClick", EventArgs.Empty);
                    // The caption is read while the dialog is still up, after the clicks.
                    caption = Field<myButtonCheck>(f, "mbck_enableScriptBlockly").Text;
                }), Close<FormFileMenu_SoftwareConfig>());
                main.ActionCommand("设置");
                Assert.Equal("勾选可开启脚本块功能", caption);
                // Opened again with the stored flags, the toggles show them.
                Reload();
                Steps(In<FormFileMenu_SoftwareConfig>(f =>
                {
                    caption = string.Join(" ", new[] { "mbck_enableScriptBlockly", "mbck_enableCoord", "mbck_enableControlID", "mbck_mouserCenter" }.Select(n => Field<myButtonCheck>(f, n).CheckStatus));
                    f.Close();
                }));
                main.ActionCommand("设置");
                Assert.Equal("ChecA ChecA ChecA UncheA", caption);
            }
            Reload();
            // Read again from the file after the window closes, the flags match the toggles.
            Assert.True(AppConfigInfo.Instance.IsEnableBlocky && AppConfigInfo.Instance.IsEnableCoord && AppConfigInfo.Instance.IsEnableControlID);
            Assert.False(AppConfigInfo.Instance.IsMouserCenter);
        }

        [Fact]
        public void DemoFolderIsSavedItsPagesOpenAndTheTemplatesAreCopied()
        {
            string dir = DemoFolder();
            string saved = Environment.CurrentDirectory;
            // The templates are read from the working folder, the repository's root.
            Environment.CurrentDirectory = RepositoryRoot();
            try
            {
                using (MainFrom main = ShowMain())
                {
                    Steps(In<FormFileMenu_SoftwareConfig>(f => Field<Button>(f, "button1").PerformClick()),
                        () =>
                        {
                            Form browser = Modal();
                            if (browser == null || browser.GetType().Name != "DialogForm")
                            {
                                return false;
                            }
                            // The folder dialog's private selectedPath is set through reflection
                            // on the FolderBrowserDialog that owns the host form, and the form
                            // then closes with OK as if the folder had been picked.
                            typeof(FolderBrowserDialog).GetField("selectedPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Field<CommonDialog>(browser, "owner"), dir);
                            browser.DialogResult = DialogResult.OK;
                            return true;
                        },
                        Box(DialogResult.OK), Close<FormFileMenu_SoftwareConfig>());
                    main.ActionCommand("设置");
                    // Exactly one message box came, and it names a .HZK file.
                    Assert.Contains(".HZK", boxes.Single());
                    Assert.Single(main.dockPanel.Documents.OfType<PageUIShowForm>(), p => p.Text == "Old");
                }
            }
            finally
            {
                Environment.CurrentDirectory = saved;
            }
            // The template files Main.control and Number.control were copied into the chosen
            // folder.
            Assert.True(File.Exists(Path.Combine(dir, "Main.control")) && File.Exists(Path.Combine(dir, "Number.control")));
            Reload();
            // After Reload, the demo path read from the saved file is the chosen folder.
            Assert.Equal(dir, AppConfigInfo.DemoPath);
        }

        [Fact]
        public void DemoDialogBindsItsCombosReportsTheKitLinkAndOpensADemo()
        {
            // Resolved from WindsorBase's container, so its HPDemoKit link can be compared while
            // the dialog is up and after a demo is chosen.
            DemoManage demoManage = WindsorBase.Instance.Resolve<DemoManage>();
            string[] combos = null;
            string report = null;
            bool linkOpen = false;
            using (MainFrom main = ShowMain())
            {
                Steps(() =>
                {
                    FormFileMenu_Demo demo = Modal() as FormFileMenu_Demo;
                    // The step waits until label5 has text, the kit report that the dialog fills
                    // in.
                    if (demo == null || Field<Label>(demo, "label5").Text.Length == 0)
                    {
                        return false;
                    }
                    combos = new[] { Field<ComboBox>(demo, "cmb_DevSerial").Text, Field<ComboBox>(demo, "cmb_DevModel").Text };
                    report = Field<Label>(demo, "label5").Text;
                    linkOpen = demoManage.HPDemoKit.LinkEnabel;
                    DemoShowControl tile = Field<FlowLayoutPanel>(demo, "panel_factory").Controls.OfType<DemoShowControl>().Single();
                    // The tile's first label is clicked through BeginInvoke, after this tick; no
                    // Close step is queued, so choosing the demo must end the dialog.
                    demo.BeginInvoke(new Action(() => Call(tile.Controls.OfType<Label>().First(), "OnClick", EventArgs.Empty)));
                    return true;
                });
                main.menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "演示界面").PerformClick();
            }
            Assert.Equal(new[] { "HPDemoKit", "DEMOKIT" }, combos);
            Assert.Equal("No demo kit connected", report);
            Assert.True(linkOpen);
            // The link was open while the dialog showed and is closed once a demo is chosen.
            Assert.False(demoManage.HPDemoKit.LinkEnabel);
            Assert.Equal(DemoMode.HP_DEMOKIT, DemoMode.Mode);
            Assert.Equal("DEMOKIT", DemoMode.DemoModel.Name);
            Assert.Equal("HPDemoKit", DemoMode.DemoModel.Description);
        }

        [Fact]
        public void DemoCardKeepsItsVersionListWhileThePointerIsOnIt()
        {
            ComboBox versions = null;
            int changes = 0;
            bool shown = false;
            using (MainFrom main = ShowMain())
            {
                // The pointer rests on the bare card below the list, then moves onto the list.
                Steps(() =>
                {
                    FormFileMenu_Demo demo = Modal() as FormFileMenu_Demo;
                    if (demo == null || !demo.Visible)
                    {
                        return false;
                    }
                    DemoShowControl tile = Field<FlowLayoutPanel>(demo, "panel_factory").Controls.OfType<DemoShowControl>().Single();
                    versions = tile.Controls.OfType<ComboBox>().Single();
                    // The pointer is placed on the tile just below the version list, which makes
                    // the list show.
                    Cursor.Position = tile.PointToScreen(new Point(versions.Left + 10, versions.Bottom + 2));
                    return true;
                }, () => versions.Visible, () =>
                {
                    // Once the list shows, the pointer moves onto it, and VisibleChanged counts
                    // every hide or show from then on.
                    Cursor.Position = versions.PointToScreen(new Point(10, 10));
                    versions.VisibleChanged += (s, e) => changes++;
                    return true;
                }, () => true, () => true, () => true, () => true, () =>
                {
                    // The four steps that only return true let several ticks pass with the pointer
                    // on the list before its visibility is read.
                    shown = versions.Visible;
                    return true;
                }, Close<FormFileMenu_Demo>());
                main.menuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "演示界面").PerformClick();
            }
            Assert.True(shown);
            // The list stayed visible throughout: it was never hidden and shown again.
            Assert.Equal(0, changes);
        }
    }
}
