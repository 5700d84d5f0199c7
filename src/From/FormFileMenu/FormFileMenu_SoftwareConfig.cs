/*
 * Edits settings held in AppConfigInfo.Instance: interface language, font library, theme, four
 * on/off flags and the folder of demo pages. Init fills the three lists before attaching their
 * SelectedIndexChanged handlers, so the first selections fire no handler, and the toggles and
 * their captions start from the stored flags. Choosing a font or a demo folder reopens every
 * *.control file of the demo folder as a page with the selected font. A language change rebuilds
 * the lists with handlers detached, re-runs the font handler and asks each docked window to reset
 * its language. A folder choice goes from button1_Click through the read-only text box into
 * txb_demopath_TextChanged, which reloads the pages and saves the config.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenneTro;
using System.Linq;
using IDesignerHost = ZenneTro.ZenneTroPage.ATKPageUIList;
using QuamezoDesignerForm = ZenneTro.ZenneTroPage.ATKPageUIList;
using MdiWinForm = HMI.PageUIShowForm;
using HmiScreenShow_From = HMI.PageUIShowForm;
using ScreenSimulation_From = HMI.From.FormSub.FormEmulator;
using TransferMonitor_From = HMI.From.FormSub.FileComDownLoad.COMDownLoadForm;
using Zenvelor_Main_From = HMI.MainFrom;
using Language = HMI.OtherFunction.AppConfigInfo.Language;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using GalmeVel;
using ScreenTest;
using HMI.MyControl;

namespace HMI.From.FormFileMenu
{
    /// <summary>
    /// 默认软件配置
    /// </summary>
    public class FormFileMenu_SoftwareConfig : Form
    {
        MainFrom mainFrom = null;
        /// <summary>
        /// File names found by the last InitLanguage call; each one becomes one item of
        /// cmb_Language.
        /// </summary>
        string[] LanguageList;
        /// <summary>
        /// Names of the SoftwareTheme values, in the order InitTheme lists them.
        /// </summary>
        string[] themeNames;

        /// <summary>
        /// Holds toolTip1, so Dispose can release it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private HMI.MyControl.MyLineControl myLineControl3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_Language;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_FontFamily;
        private System.Windows.Forms.CheckBox cb_enableScriptBlockly;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox cb_EnableDrawControlID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_SoftworeTheme;
        private System.Windows.Forms.Label label5;
        private myButtonCheck mbck_enableScriptBlockly;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private myButtonCheck mbck_enableCoord;
        private myButtonCheck mbck_enableControlID;
        private System.Windows.Forms.Label label8;
        private myButtonCheck mbck_mouserCenter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txb_demopath;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// InitializeComponent must run first, because Init fills the controls it creates and
        /// SetLanguageToForm renames their captions.
        /// </summary>
        public FormFileMenu_SoftwareConfig(MainFrom main)
        {
            InitializeComponent();
            // The captions in the saved language, as after a change of it.
            LanguageMgr.SetLanguageToForm(this);
            mainFrom = main;
            Init();
        }


        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {

            // The lists are filled and selected while no SelectedIndexChanged handler is attached
            // yet. The stored choices therefore show up without reopening pages, prompting or
            // reapplying the theme.
            InitFont();
            InitLanguage();
            InitTheme();
            cmb_FontFamily.SelectedIndexChanged += new System.EventHandler(Cmb_FontFamily_SelectedIndexChanged);

            cmb_Language.SelectedIndexChanged += new System.EventHandler(Cmb_Language_SelectedIndexChanged);

            cmb_SoftworeTheme.SelectedIndexChanged += new System.EventHandler(Cmb_SoftworeTheme_SelectedIndexChanged);

            cb_enableScriptBlockly.CheckedChanged += new EventHandler(Cb_enableScriptBlockly_CheckedChanged);

            // The toggles start from the stored flags.
            mbck_enableScriptBlockly.CheckStatus = AppConfigInfo.Instance.IsEnableBlocky ? CheckStyle.ChecA : CheckStyle.UncheA;
            mbck_enableCoord.CheckStatus = AppConfigInfo.Instance.IsEnableCoord ? CheckStyle.ChecA : CheckStyle.UncheA;
            mbck_enableControlID.CheckStatus = AppConfigInfo.Instance.IsEnableControlID ? CheckStyle.ChecA : CheckStyle.UncheA;
            mbck_mouserCenter.CheckStatus = AppConfigInfo.Instance.IsMouserCenter ? CheckStyle.ChecA : CheckStyle.UncheA;
            // Sets the captions from the states just read; each toggle's Click handler calls this
            // again.
            InitOtherConfigEnable();

            // Shows the full path of the first *.control file, with forward slashes turned into
            // backslashes. Because that is a file path and not a folder, txb_demopath_TextChanged
            // finds no directory by that name and returns without reloading. If there is no folder
            // or no file, the box stays empty.
            if (Directory.Exists(AppConfigInfo.DemoPath))
            {
                string[] demopaths = Directory.GetFiles(AppConfigInfo.DemoPath, "*.control");
                if (demopaths.Length > 0)
                {
                    txb_demopath.Text = demopaths[0].Replace(@"/", @"\");
                }
            }
        }


        /// <summary>
        /// 软件配置-字库
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Cmb_FontFamily_SelectedIndexChanged(object o, EventArgs e)
        {
            // Without a demo folder nothing is reopened; the user is told and the handler ends.
            if (!Directory.Exists(AppConfigInfo.DemoPath))
            {
                MessageBox.Show(LanguageMgr.ConvertText("演示界面目录未设，请编辑演示界面目录"), LanguageMgr.ConvertText("提示"));
                return;
            }

            try
            {
                // Each *.control file of the demo folder is opened, registered with FormManager as
                // a page and given the selected font. The .HZK check sits inside the loop, so a
                // missing library file is reported once per page. With no pages there is no check
                // at all.
                string[] demopaths = Directory.GetFiles(AppConfigInfo.DemoPath, "*.control");
                for (int i = 0; i < demopaths.Length; i++)
                {
                    demopaths[i] = demopaths[i].Replace(@"/", @"\");
                    IDesignerHost idh = MyUtils.OpenControlFile(demopaths[i]);
                    QuamezoDesignerForm wcf = idh.RootComponent as QuamezoDesignerForm;
                    FormManager.GetInstance().AddPage(idh, wcf);
                    ((MdiWinForm)FormManager.GetInstance().FindPage(idh)).ContentForm.SetFont(((ComboBoxItemData)cmb_FontFamily.SelectedItem).Font.Font);
                    // The library file is looked for as HZKPath, a backslash, the font name and
                    // .HZK. For example, a font F with HZKPath C:\x needs C:\x\F.HZK.
                    if (!File.Exists(FontStyleMgr.HZKPath + @"\" + ((ComboBoxItemData)cmb_FontFamily.SelectedItem).Font.FontName + ".HZK"))
                    {
                        MessageBox.Show(LanguageMgr.ConvertText("字库文件： ") + FontStyleMgr.HZKPath + @"\" + ((ComboBoxItemData)cmb_FontFamily.SelectedItem).Font.FontName +
                                        LanguageMgr.ConvertText(".HZK 不存在，启动软件后下载程序时，如无特殊说明不要拷贝字库文件！"), LanguageMgr.ConvertText("提示"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the loop; pages handled before it keep the new font.
                MessageBox.Show(LanguageMgr.ConvertText("演示界面发生错误！") + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// 软件配置-语言
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Cmb_Language_SelectedIndexChanged(object o, EventArgs e)
        {
            try
            {
                // Nothing changes until the user confirms with OK; Cancel runs the else branch.
                if (DialogResult.OK == MessageBox.Show(LanguageMgr.ConvertText("确认修改界面语言？") + "\n " + LanguageMgr.ConvertText("请不定时备份工程文件！") + "\n" + LanguageMgr.ConvertText("有可能存在未知Bug导致数据丢失或是导致串口死机"),
                    LanguageMgr.ConvertText("修改提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    // Undo is called on every page window among the docked contents before the
                    // language is switched.
                    for (int i = 0; i < ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents.Count; i++)
                    {
                        if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is MdiWinForm)
                        {
                            ((MdiWinForm)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ContentForm.Undo();
                        }
                    }
                    // This passes the language still stored, before it is replaced below by the
                    // chosen one.
                    MyUtils.SetLanguage(ZenneTro.AppConfigInfo.Instance.Language);
                    Language language = ((ComboBoxItemData)cmb_Language.SelectedItem).Language;
                    // English gets 240 for the left and right dock portions and 340 for the
                    // bottom; every other language gets 180, 180 and 250.
                    if (language == Language.English)
                    {
                        ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.DockLeftPortion = 240;
                        ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.DockRightPortion = 240;
                        ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.DockBottomPortion = 340;
                    }
                    else
                    {
                        ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.DockLeftPortion = 180;
                        ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.DockRightPortion = 180;
                        ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.DockBottomPortion = 250;
                    }



                    // Both the manager and the stored config take the chosen language. The .lang
                    // file below is named after the enum value, so Language.English gives
                    // English.lang after LanguagePath.
                    LanguageMgr.CurrentLanguage = ZenneTro.AppConfigInfo.Instance.Language = language;

                    //添加语言文件
                    LanguageMgr.AddResources(ZenneTro.AppConfigInfo.LanguagePath + ZenneTro.AppConfigInfo.Instance.Language + ".lang");

                    // Renames the dialog's own captions now; the list texts come from the rebuild
                    // further down.
                    LanguageMgr.SetLanguageToForm(this);

                    // Only two culture tags are produced: "en-US" for English and "zh-CN" for every
                    // other language.
                    StringBuilder sb = new StringBuilder();
                    sb.Append((Language.English == ZenneTro.AppConfigInfo.Instance.Language ? "en-US" : "zh-CN"));

                    // Each page window re-initialises with the culture tag built above.
                    for (int i = 0; i < ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents.Count; i++)
                    {
                        if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is MdiWinForm)
                        {
                            ((MdiWinForm)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ContentForm.ReCodeInit(sb.ToString());
                        }
                    }

                    // The lists are rebuilt so their texts come out in the new language, with
                    // their handlers detached. The font handler is then called directly, which
                    // reopens every demo page with the chosen font.
                    cmb_FontFamily.SelectedIndexChanged -= Cmb_FontFamily_SelectedIndexChanged;
                    cmb_Language.SelectedIndexChanged -= Cmb_Language_SelectedIndexChanged;
                    cmb_SoftworeTheme.SelectedIndexChanged -= Cmb_SoftworeTheme_SelectedIndexChanged;
                    InitFont();
                    InitLanguage();
                    InitTheme();
                    cmb_FontFamily.SelectedIndexChanged += Cmb_FontFamily_SelectedIndexChanged;
                    cmb_Language.SelectedIndexChanged += Cmb_Language_SelectedIndexChanged;
                    cmb_SoftworeTheme.SelectedIndexChanged += Cmb_SoftworeTheme_SelectedIndexChanged;
                    // With no demo folder, this shows the same notice as a font change does.
                    Cmb_FontFamily_SelectedIndexChanged(cmb_FontFamily, new EventArgs());


                    // For each docked content only the first matching type in this chain is
                    // handled. Memory dictionary windows also refresh their table after resetting
                    // the language.
                    for (int i = 0; i < ((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents.Count; i++)
                    {
                        if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is TransferMonitor_From)
                        {
                            ((TransferMonitor_From)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ResetLanguage();
                        }
                        else if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is HmiScreenShow_From)
                        {
                            ((HmiScreenShow_From)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ResetLanguage();
                        }
                        else if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is KeyboardSimulation_From)
                        {
                            ((KeyboardSimulation_From)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ResetLanguage();
                        }
                        else if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is ScreenSimulation_From)
                        {
                            ((ScreenSimulation_From)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ResetLanguage();
                        }

                        else if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is MdiWinForm)
                        {
                            ((MdiWinForm)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ResetLanguage();
                        }
                        else if (((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i] is MemoryDictionary_From)
                        {
                            ((MemoryDictionary_From)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).ResetLanguage();
                            ((MemoryDictionary_From)((Zenvelor_Main_From)FormManager.GetInstance().MdiParent).dockPanel.Contents[i]).lrc_Control1.RefreshTable();
                        }
                    }
                }
                else
                {
                    // On cancel the selection goes back to the stored language, without a second
                    // prompt. This relies on Chinese being at index 0 and any other language at index 1, as in
                    // InitLanguage.
                    cmb_Language.SelectedIndexChanged -= Cmb_Language_SelectedIndexChanged;
                    cmb_Language.SelectedIndex = ZenneTro.AppConfigInfo.Instance.Language == Language.Chinese ? 0 : 1;
                    cmb_Language.SelectedIndexChanged += Cmb_Language_SelectedIndexChanged;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the switch where it happened; steps already done, such as
                // storing the new language, stay in effect.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 切换主题
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Cmb_SoftworeTheme_SelectedIndexChanged(object o, EventArgs e)
        {
            try
            {
                // The theme is stored first and then applied. Its display name is looked up in the
                // Theme section under "ide" plus the enum name with spaces removed.
                AppConfigInfo.Instance.SoftwareTheme = ((ComboBoxItemData)cmb_SoftworeTheme.SelectedItem).Theme;
                PublicUtils.ChangeAppTheme(ZenneTro.MyUtils.GetLanguage("ide" + AppConfigInfo.Instance.SoftwareTheme.ToString().Replace(" ", ""), "Theme"), AppConfigInfo.Instance.SoftwareTheme);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 绑定块事件
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void Cb_enableScriptBlockly_CheckedChanged(object o, EventArgs e)
        {
            // Every MDI child that is a page window gets IsShowScript set to the checkbox state;
            // other children are left alone.
            for (int i = 0; i < FormManager.GetInstance().MdiParent.MdiChildren.Length; i++)
            {
                if (FormManager.GetInstance().MdiParent.MdiChildren[i] is MdiWinForm)
                {
                    MdiWinForm winForm = (MdiWinForm)FormManager.GetInstance().MdiParent.MdiChildren[i];
                    if (null != winForm)
                        winForm.IsShowScript = cb_enableScriptBlockly.Checked;
                }
            }
        }


        public void InitFont()
        {
            // Items are rebuilt from FontStyleMgr.LoadFonts on each call, so a language change
            // also translates their texts again.
            cmb_FontFamily.Items.Clear();
            foreach (var hzkFont in FontStyleMgr.LoadFonts())
            {
                ComboBoxItemData boxItem = new ComboBoxItemData();
                boxItem.Font = hzkFont;
                boxItem.Text = LanguageMgr.ConvertText(hzkFont.FontName);
                boxItem.Value = hzkFont.FontName;
                cmb_FontFamily.Items.Add(boxItem);
            }
            // The stored font is matched by name against each item's Value, read through
            // reflection. The loop does not stop at a match, so with duplicates the last one is
            // selected. With no match the list keeps no selection after Clear.
            if (FontStyleMgr.FontFamilyList.Count > 0)
            {
                var fontStyle = FontStyleMgr.FindFont(AppConfigInfo.Instance.FontFamily);
                for (int i = 0; i < cmb_FontFamily.Items.Count; i++)
                {
                    if ((string)cmb_FontFamily.Items[i].GetType().GetProperty("Value").GetValue(cmb_FontFamily.Items[i], null) == fontStyle.FontName)
                        cmb_FontFamily.SelectedIndex = i;
                }
            }
        }
        public void InitLanguage()
        {
            cmb_Language.Items.Clear();
            // Each file name from config\lang under the start-up folder is trimmed and stripped of
            // hyphens to give the Language name, so a-b becomes ab. A name that is no Language
            // member makes Enum.Parse throw, which ends InitLanguage and Init at that point.
            LanguageList = LanguageMgr.GetLanguageList(Application.StartupPath + @"\config\lang");
            foreach (string s in LanguageList)
            {
                ComboBoxItemData boxItem = new ComboBoxItemData();
                boxItem.Language = (Language)(Enum.Parse(typeof(Language),
                                  s.Trim().Replace("-", string.Empty)));
                boxItem.Text = LanguageMgr.ConvertText("Language" + s.Trim().Replace("-", string.Empty));
                boxItem.Value = s;
                cmb_Language.Items.Add(boxItem);
            }
            // Index 0 stands for Chinese and index 1 for any other language, so the order of the
            // file names decides which entry is shown.
            cmb_Language.SelectedIndex = ZenneTro.AppConfigInfo.Instance.Language == Language.Chinese ? 0 : 1;
        }

        public void InitTheme()
        {
            cmb_SoftworeTheme.Items.Clear();
            // Enum.GetNames lists the names in order of their values. The selected index is the
            // stored theme's integer value, which picks the matching item as long as the values
            // run 0, 1, 2 and so on without gaps.
            themeNames = Enum.GetNames(typeof(SoftwareTheme));
            foreach (string s in themeNames)
            {
                ComboBoxItemData boxItem = new ComboBoxItemData();
                boxItem.Theme = (SoftwareTheme)(Enum.Parse(typeof(SoftwareTheme), s));
                boxItem.Text = ZenneTro.MyUtils.GetLanguage("ide" + s.Trim().Replace(" ", ""), "Theme");
                boxItem.Value = s;
                cmb_SoftworeTheme.Items.Add(boxItem);
            }
            cmb_SoftworeTheme.SelectedIndex = (int)ZenneTro.AppConfigInfo.Instance.SoftwareTheme;
        }

        public void InitOtherConfigEnable()
        {
            // Each caption says whether its option is on, judged by the toggle's current
            // CheckStatus and translated through LanguageMgr. Only ChecA counts as on.
            mbck_enableScriptBlockly.Text = (mbck_enableScriptBlockly.CheckStatus == CheckStyle.ChecA ?
                                                LanguageMgr.ConvertText("勾选可开启脚本块功能") : LanguageMgr.ConvertText("未勾选不开启脚本块功能"));
            mbck_enableCoord.Text = (mbck_enableCoord.CheckStatus == CheckStyle.ChecA ?
                                                LanguageMgr.ConvertText("勾选可开启拖动坐标提示功能") : LanguageMgr.ConvertText("未勾选关闭拖动坐标提示功能"));
            mbck_enableControlID.Text = (mbck_enableControlID.CheckStatus == CheckStyle.ChecA ?
                                                LanguageMgr.ConvertText("勾选打印控件本身渲染编号") : LanguageMgr.ConvertText("未勾选不打印控件本身渲染编号"));
            mbck_mouserCenter.Text = (mbck_mouserCenter.CheckStatus == CheckStyle.ChecA ?
                                                LanguageMgr.ConvertText("勾选开启自动光标居中") : LanguageMgr.ConvertText("未勾选关闭自动光标居中"));
        }

        /// <summary>
        /// A null Font is ignored, so the form keeps its current font; any other value goes to the
        /// base Form.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                if (null != value)
                {
                    base.Font = value;
                }
            }
        }



        /// <summary>
        /// Copies the state the toggle shows when Click is raised into IsEnableBlocky, then
        /// refreshes all four captions. The next three handlers do the same for their own flags.
        /// </summary>
        private void mbck_enableScriptBlockly_Click(object sender, EventArgs e)
        {
            if (mbck_enableScriptBlockly.CheckStatus == CheckStyle.ChecA)
                AppConfigInfo.Instance.IsEnableBlocky = true;
            else
                AppConfigInfo.Instance.IsEnableBlocky = false;
            InitOtherConfigEnable();
        }

        /// <summary>
        /// Nothing here saves the config. In this dialog only the demo folder handlers call
        /// SaveConfig, so the flag stays in AppConfigInfo.Instance until then.
        /// </summary>
        private void mbck_enableCoord_Click(object sender, EventArgs e)
        {
            if (mbck_enableCoord.CheckStatus == CheckStyle.ChecA)
                AppConfigInfo.Instance.IsEnableCoord = true;
            else
                AppConfigInfo.Instance.IsEnableCoord = false;
            InitOtherConfigEnable();
        }

        private void mbck_enableControlID_Click(object sender, EventArgs e)
        {
            if (mbck_enableControlID.CheckStatus == CheckStyle.ChecA)
                AppConfigInfo.Instance.IsEnableControlID = true;
            else
                AppConfigInfo.Instance.IsEnableControlID = false;
            InitOtherConfigEnable();
        }

        private void mbck_mouserCenter_Click(object sender, EventArgs e)
        {
            if (mbck_mouserCenter.CheckStatus == CheckStyle.ChecA)
                AppConfigInfo.Instance.IsMouserCenter = true;
            else
                AppConfigInfo.Instance.IsMouserCenter = false;
            InitOtherConfigEnable();
        }

        /// <summary>
        /// Acts only when the user confirms a folder and config\System.conf exists under the
        /// start-up folder; otherwise nothing changes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(Application.StartupPath + "\\config\\System.conf"))
                {
                    // DemoPath is stored with a trailing backslash and saved before the text box
                    // changes. For example, choosing C:\x stores C:\x\.
                    AppConfigInfo.DemoPath = dialog.SelectedPath + @"\";
                    AppConfigInfo.Instance.SaveConfig();
                    //修改字库导入的路径
                    // The old folder in the path gives way to the new one; with no folder before, the
                    // path stays the original.
                    FontStyleMgr.FLashHzkFontPath = txb_demopath.Text.Length == 0 ? FontStyleMgr.ORIGIN_FLASH_HZK_FONT_PATH : FontStyleMgr.ORIGIN_FLASH_HZK_FONT_PATH.Replace(txb_demopath.Text, AppConfigInfo.DemoPath);
                    // HZKPath and FLashHzkFontPath are set again by txb_demopath_TextChanged when
                    // the new folder holds *.control files.
                    FontStyleMgr.HZKPath = dialog.SelectedPath;

                    // Setting the text raises txb_demopath_TextChanged, which reloads the pages.
                    // If the folder already shown is chosen again, the text does not change and no
                    // event is raised.
                    txb_demopath.Text = dialog.SelectedPath;
                }
            }
        }

        private void txb_demopath_TextChanged(object sender, EventArgs e)
        {
            // Only a folder path leads to any work. A file path, such as the one Init writes, an
            // empty text, or a folder without *.control files ends the handler without any effect.
            if (!Directory.Exists(txb_demopath.Text))
                return;
            string[] demopaths = Directory.GetFiles(txb_demopath.Text, "*.control");
            if (demopaths.Length > 0)
            {
                // The library folder becomes the text's folder. For C:\x holding a.control,
                // firstPath is C:\x\a.control and HZKPath becomes C:\x.
                string firstPath = Path.Combine(txb_demopath.Text, Path.GetFileName(demopaths[0]));
                // Replaces each occurrence of the current DemoPath inside the original flash
                // library path with the new folder.
                FontStyleMgr.FLashHzkFontPath = FontStyleMgr.ORIGIN_FLASH_HZK_FONT_PATH.Replace(AppConfigInfo.DemoPath, txb_demopath.Text);
                FontStyleMgr.HZKPath = Path.GetDirectoryName(firstPath);
                // All MDI children are closed before the pages of the new folder are opened and
                // given the selected font.
                FormManager.GetInstance().MdiParent.MdiChildren.ToList().ForEach(c => { c.Close(); });
                for (int i = 0; i < demopaths.Length; i++)
                {
                    string pagePath = Path.Combine(txb_demopath.Text, Path.GetFileName(demopaths[i]));
                    IDesignerHost idh = MyUtils.OpenControlFile(pagePath);
                    QuamezoDesignerForm wcf = idh.RootComponent as QuamezoDesignerForm;
                    FormManager.GetInstance().AddPage(idh, wcf);
                    ((MdiWinForm)FormManager.GetInstance().FindPage(idh)).ContentForm.SetFont(((ComboBoxItemData)cmb_FontFamily.SelectedItem).Font.Font);
                }
                // DemoPath is stored as the text stands and saved. The font handler then reopens
                // the pages from it and checks the .HZK file.
                AppConfigInfo.DemoPath = txb_demopath.Text;
                AppConfigInfo.Instance.SaveConfig();
                Cmb_FontFamily_SelectedIndexChanged(cmb_FontFamily, new EventArgs());
                try
                {
                    // Copies template *.control files from the template folder under the current
                    // directory into the demo folder, after the pages were opened. File.Copy does
                    // not overwrite, so an existing name throws. That exception, like a missing
                    // template folder, ends the copying silently.
                    string[] files = Directory.GetFiles(Directory.GetCurrentDirectory() + @"\template");
                    foreach (string file in files)
                    {
                        if (file.Contains(".control"))
                        {
                            FileInfo fi = new FileInfo(file);
                            File.Copy(file, txb_demopath.Text + @"\" + fi.Name);
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Releases the components container, and with it toolTip1, before the base Form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog. The three CheckBoxes are hidden and the myButtonCheck toggles are
        /// what the user sees. txb_demopath is read-only, so its text changes only from code. The
        /// toggles' Click handlers and the text box's TextChanged handler are wired here, before
        /// Init runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myLineControl3 = new HMI.MyControl.MyLineControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_Language = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_FontFamily = new System.Windows.Forms.ComboBox();
            this.cb_enableScriptBlockly = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.cb_EnableDrawControlID = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_SoftworeTheme = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mbck_enableScriptBlockly = new myButtonCheck();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.mbck_enableCoord = new myButtonCheck();
            this.mbck_enableControlID = new myButtonCheck();
            this.label8 = new System.Windows.Forms.Label();
            this.mbck_mouserCenter = new myButtonCheck();
            this.label9 = new System.Windows.Forms.Label();
            this.txb_demopath = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // myLineControl3
            // 
            this.myLineControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myLineControl3.Location = new System.Drawing.Point(12, 40);
            this.myLineControl3.Name = "myLineControl3";
            this.myLineControl3.Size = new System.Drawing.Size(456, 2);
            this.myLineControl3.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "软件配置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "语言";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_Language
            // 
            this.cmb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Language.FormattingEnabled = true;
            this.cmb_Language.Location = new System.Drawing.Point(140, 56);
            this.cmb_Language.Name = "cmb_Language";
            this.cmb_Language.Size = new System.Drawing.Size(200, 20);
            this.cmb_Language.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "字库";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_FontFamily
            // 
            this.cmb_FontFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FontFamily.FormattingEnabled = true;
            this.cmb_FontFamily.Location = new System.Drawing.Point(140, 91);
            this.cmb_FontFamily.Name = "cmb_FontFamily";
            this.cmb_FontFamily.Size = new System.Drawing.Size(200, 20);
            this.cmb_FontFamily.TabIndex = 5;
            // 
            // cb_enableScriptBlockly
            // 
            this.cb_enableScriptBlockly.AutoSize = true;
            this.cb_enableScriptBlockly.Location = new System.Drawing.Point(360, 60);
            this.cb_enableScriptBlockly.Name = "cb_enableScriptBlockly";
            this.cb_enableScriptBlockly.Size = new System.Drawing.Size(84, 16);
            this.cb_enableScriptBlockly.TabIndex = 6;
            this.cb_enableScriptBlockly.Text = "启用脚本块";
            this.cb_enableScriptBlockly.UseVisualStyleBackColor = true;
            this.cb_enableScriptBlockly.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(360, 95);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(72, 16);
            this.checkBox2.TabIndex = 7;
            this.checkBox2.Text = "坐标提示";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // cb_EnableDrawControlID
            // 
            this.cb_EnableDrawControlID.AutoSize = true;
            this.cb_EnableDrawControlID.Location = new System.Drawing.Point(360, 130);
            this.cb_EnableDrawControlID.Name = "cb_EnableDrawControlID";
            this.cb_EnableDrawControlID.Size = new System.Drawing.Size(72, 16);
            this.cb_EnableDrawControlID.TabIndex = 8;
            this.cb_EnableDrawControlID.Text = "控件编号";
            this.cb_EnableDrawControlID.UseVisualStyleBackColor = true;
            this.cb_EnableDrawControlID.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "软件主题";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_SoftworeTheme
            // 
            this.cmb_SoftworeTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SoftworeTheme.FormattingEnabled = true;
            this.cmb_SoftworeTheme.Location = new System.Drawing.Point(140, 126);
            this.cmb_SoftworeTheme.Name = "cmb_SoftworeTheme";
            this.cmb_SoftworeTheme.Size = new System.Drawing.Size(200, 20);
            this.cmb_SoftworeTheme.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "脚本块";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mbck_enableScriptBlockly
            // 
            this.mbck_enableScriptBlockly.CheckStatus = CheckStyle.UncheA;
            this.mbck_enableScriptBlockly.Location = new System.Drawing.Point(140, 160);
            this.mbck_enableScriptBlockly.Name = "mbck_enableScriptBlockly";
            this.mbck_enableScriptBlockly.Size = new System.Drawing.Size(300, 24);
            this.mbck_enableScriptBlockly.TabIndex = 12;
            this.mbck_enableScriptBlockly.Click += new System.EventHandler(this.mbck_enableScriptBlockly_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "坐标提示";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "控件编号";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mbck_enableCoord
            // 
            this.mbck_enableCoord.CheckStatus = CheckStyle.UncheA;
            this.mbck_enableCoord.Location = new System.Drawing.Point(140, 195);
            this.mbck_enableCoord.Name = "mbck_enableCoord";
            this.mbck_enableCoord.Size = new System.Drawing.Size(300, 24);
            this.mbck_enableCoord.TabIndex = 14;
            this.mbck_enableCoord.Click += new System.EventHandler(this.mbck_enableCoord_Click);
            // 
            // mbck_enableControlID
            // 
            this.mbck_enableControlID.CheckStatus = CheckStyle.UncheA;
            this.mbck_enableControlID.Location = new System.Drawing.Point(140, 230);
            this.mbck_enableControlID.Name = "mbck_enableControlID";
            this.mbck_enableControlID.Size = new System.Drawing.Size(300, 24);
            this.mbck_enableControlID.TabIndex = 16;
            this.mbck_enableControlID.Click += new System.EventHandler(this.mbck_enableControlID_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 270);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "光标居中";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mbck_mouserCenter
            // 
            this.mbck_mouserCenter.CheckStatus = CheckStyle.UncheA;
            this.mbck_mouserCenter.Location = new System.Drawing.Point(140, 265);
            this.mbck_mouserCenter.Name = "mbck_mouserCenter";
            this.mbck_mouserCenter.Size = new System.Drawing.Size(300, 24);
            this.mbck_mouserCenter.TabIndex = 18;
            this.mbck_mouserCenter.Click += new System.EventHandler(this.mbck_mouserCenter_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 305);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "演示界面目录";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txb_demopath
            // 
            this.txb_demopath.Location = new System.Drawing.Point(140, 301);
            this.txb_demopath.Name = "txb_demopath";
            this.txb_demopath.ReadOnly = true;
            this.txb_demopath.Size = new System.Drawing.Size(250, 21);
            this.txb_demopath.TabIndex = 20;
            this.toolTip1.SetToolTip(this.txb_demopath, "演示界面目录");
            this.txb_demopath.TextChanged += new System.EventHandler(this.txb_demopath_TextChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(396, 300);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 23);
            this.button1.TabIndex = 21;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormFileMenu_SoftwareConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 345);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txb_demopath);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.mbck_mouserCenter);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mbck_enableControlID);
            this.Controls.Add(this.mbck_enableCoord);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mbck_enableScriptBlockly);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_SoftworeTheme);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_EnableDrawControlID);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.cb_enableScriptBlockly);
            this.Controls.Add(this.cmb_FontFamily);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_Language);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.myLineControl3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFileMenu_SoftwareConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件配置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
