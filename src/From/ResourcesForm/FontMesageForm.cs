/*
 * Lists the fonts a project uses in a grid and lets the user bring font files into the project's
 * Font folder, take font attributes off the selected rich text, and find the text widgets that
 * cache a given font. NewProject stores the project and rebuilds the grid through ShowFontList,
 * which puts each font_list entry into a row's Tag. Adding a font runs through a SetFontsForm
 * dialog, then AddFont places the file under the project's Font folder and registers it with the
 * project, and the grid is rebuilt. AddFont and the clear-all button read project directly, so
 * NewProject must run before either.
 */
using ZenneTro;
using ZenneTro.ZenneTroPage;
using HMI.FunctionalForm;
using HMI.My;
using HMI.UIFormat;
using ProjectInfo = ZenneTro.ProjectInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace HMI.From.ResourcesForm
{
    public partial class FontMesageForm : DockContent
    {
        MainFrom mainFrom;
        List<FontModel> fontList = new List<FontModel>();
        /// <summary>
        /// Null until NewProject is called; ShowFontList and GetNewFontID allow for null, AddFont
        /// and btn_AllDel_Click do not.
        /// </summary>
        ProjectInfo.ProjectManage project;

        public FontMesageForm(MainFrom main)
        {
            InitializeComponent();
            mainFrom = main;

            // These values are set after InitializeComponent, so they replace the position, size
            // and line side that ApplyResources gave the three line controls.
            myLineControl1.Location = new Point(3, 60);
            myLineControl1.Size = new Size(200, 2);
            myLineControl1.BackColor = DockPanelInfo.BackGroundColor;
            myLineControl1.lineLocation = MyControl.LinePoint.Left;
            myLineControl1.LineColor = Color.Cyan;

            myLineControl2.Location = new Point(80, 110);
            myLineControl2.Size = new Size(2, 75);
            myLineControl2.BackColor = DockPanelInfo.BackGroundColor;
            myLineControl2.lineLocation = MyControl.LinePoint.Top;
            myLineControl2.LineColor = Color.Cyan;

            myLineControl3.Location = new Point(325, 60);
            myLineControl3.Size = new Size(180, 2);
            myLineControl3.BackColor = DockPanelInfo.BackGroundColor;
            myLineControl3.lineLocation = MyControl.LinePoint.Right;
            myLineControl3.LineColor = Color.Cyan;
            // Right-clicking either button opens ment_right, whose full-cache item leads to
            // fontCacheMode_Click.
            btn_Add.ContextMenuStrip = ment_right;//绑定右键菜单
            btn_Replace.ContextMenuStrip = ment_right;

            // Several of these grid settings repeat the designer's; the call mainly adds the
            // cyan-on-dark colours.
            InitDataGridViewStyle(dg_Font);
        }


        #region listBox1的自定义事件处理
        private void DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        private int GetItemHeight(MeasureItemEventArgs e)
        {
            return 0;
        }

        private void lbSelected_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        private void lbSelected_MeasureItem(object sender, MeasureItemEventArgs e)
        {
        }
        private void option1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void btn_Add_Click(object sender, EventArgs e)
        {
            SetFontsForm setFontsForm = new SetFontsForm(GetNewFontID());
            setFontsForm.ShowDialog();
            // The font is added only when the dialog closes with OK. Errors while adding are
            // caught and shown, so the list is not refreshed if AddFont throws.
            if (setFontsForm.DialogResult == DialogResult.OK)
            {
                try
                {
                    // AddFont returns false for a null font or a declined overwrite, but the grid
                    // is rebuilt either way.
                    AddFont(setFontsForm.font);
                    ShowFontList();
                }
                catch
                {
                    MessageBox.Show("文件被占用或者不可写入");
                }
            }
        }

        /// <summary>
        /// Acts only when mainFrom.rtf.Select() is true, and always finishes with UpText at the
        /// selection end. The position given to Ex_Attribute and Ex_fdel depends on the branch:
        /// with a grid row selected, the row's font ID only decides whether anything changes, and
        /// the call matches the end-of-text branch.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (mainFrom.rtf.Select())
            {
                if (dg_Font.SelectedRows.Count > 0)
                {
                    // With a font row selected, only that font is taken off the text.
                    if (mainFrom.rtf.has_Cahe(((ATKUsedFontInfo)dg_Font.SelectedRows[0].Tag).fontID))
                    {
                        mainFrom.rtf.ChangeAttribute(AttributeName.Font, TextExternsion.Ex_fdel(-1, mainFrom.rtf.SelectEnd, TextExternsion.Ex_Attribute(-1, mainFrom.rtf.SelectEnd)));
                    }
                }
                else if (mainFrom.rtf.SelectEnd == mainFrom.rtf.TextLength)
                {
                    mainFrom.rtf.ChangeAttribute(AttributeName.Font, TextExternsion.Ex_fdel(-1, mainFrom.rtf.SelectEnd, TextExternsion.Ex_Attribute(-1, mainFrom.rtf.SelectEnd)));
                }
                else
                {
                    mainFrom.rtf.ChangeAttribute(AttributeName.Font
                        , TextExternsion.Ex_fdel(-1, mainFrom.rtf.SelectEnd + 1
                                                , TextExternsion.Ex_Attribute(-1, mainFrom.rtf.SelectEnd + 1)));
                }
                mainFrom.rtf.UpText(mainFrom.rtf.SelectEnd);
            }

        }

        private void btn_Replace_Click(object sender, EventArgs e)
        {
            if (dg_Font.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("是否要替换文本字体缓存?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                }
            }
            else
            {
                MessageBox.Show("请在下方字体面板中选中一个字体！", "提示", MessageBoxButtons.OKCancel);
            }
        }

        /// <summary>
        /// Empties project.font_list after OK and redraws, which leaves an empty grid.
        /// </summary>
        private void btn_AllDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("你确定要清空所有使用的字库吗?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                project.font_list.Clear();
                ShowFontList();
            }
        }
        #endregion

        #region 显示列表
        /// <summary>
        /// Rebuilds every row from project.font_list; a null project just leaves the grid empty.
        /// </summary>
        public void ShowFontList()
        {
            dg_Font.Rows.Clear();
            if (project != null)
            {
                foreach (var item in project.font_list)
                {
                    // Entries whose fontID GetFontByID cannot resolve are skipped and get no row.
                    var font_obj = mainFrom.GetFontByID(item.fontID);
                    if (font_obj != null)
                    {
                        // showName must contain a dot and is split at the last one, with the size
                        // put before the extension: "song.ttf" with size 16 becomes
                        // "song(16).ttf". The result is written back into the font object's
                        // showName, not only into the grid.
                        var index = font_obj.showName.LastIndexOf(".");
                        string font_Name = font_obj.showName.Substring(0, index);
                        string font_Ext = font_obj.showName.Substring(index + 1, font_obj.showName.Length - index - 1);
                        font_Name += "(" + item.size + ")";
                        font_obj.showName = font_Name + "." + font_Ext;

                        dg_Font.Rows.Add(font_obj.showName, item.is_global);
                        // The row Tag holds the list entry itself; btn_Del_Click and the
                        // double-click handler cast it to ATKUsedFontInfo, so entries must be of
                        // that type.
                        dg_Font.Rows[dg_Font.Rows.Count - 1].Tag = item;
                        // The check-box column shows is_global, and global fonts (is_global == 1)
                        // also get blue text.
                        if (item.is_global == 1)
                        {
                            dg_Font.Rows[dg_Font.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Blue;
                        }
                    }
                }
            }
        }
        #endregion

        #region 字库修改事件

        #region 文本控件状态切换
        private void button2_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 点击按键
        private void lb_Font_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key goes to Delete().
            if (e.KeyCode == Keys.Delete)//是否删除
            {
                Delete();
            }
        }
        #endregion

        #region 删除字库
        private void Delete()
        {

        }
        #endregion
        #endregion

        #region 字体和项目注入

        /// <summary>
        /// Replaces the current project and redraws at once; passing null clears the grid.
        /// </summary>
        public void NewProject(ProjectInfo.ProjectManage project)
        {
            this.project = project;

            ShowFontList();
        }
        #endregion

        #region 获取一个新的字体的ID

        /// <summary>
        /// One more than the highest fontID in project.Fonts, or 0 when there is no project or no
        /// font. For IDs {0, 3, 7} this gives 8; gaps such as 1 or 2 are not reused.
        /// </summary>
        public int GetNewFontID()
        {
            return project == null ? 0 : project.Fonts.Select(f => f.fontID + 1).DefaultIfEmpty(0).Max();
        }
        #endregion

        #region 点击事件
        private void lb_Font_MouseDown(object sender, MouseEventArgs e)
        {

        }
        #endregion

        #region 添加一个字库
        private void lb_Font_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right-button double-click goes to Delete(); a middle one does nothing.
                Delete();
            }

        }
        #endregion

        #region 添加一个字库
        private void btn_All_Click(object sender, EventArgs e)
        {



        }
        #endregion

        #region flash模式
        private void btn_Flash_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 加入完成字库
        public bool AddFontKbFull()
        {
            return true;
        }
        #endregion

        #region 增加一个字库
        /// <summary>
        /// Places the font file at &lt;project_path&gt;/Font/&lt;fontName&gt;, then registers the
        /// model with project.AddFont. An existing source file is copied; otherwise
        /// UIBinaryFileData.Ex_FontLibFile writes the file from the model. isTip skips the
        /// overwrite prompt only in the copy branch; the write branch always asks. With an empty
        /// project_path nothing is written or registered, yet true is still returned.
        /// </summary>
        private bool AddFont(FontModel font, bool isTip = false)
        {
            if (font == null)
                return false;
            if (!string.IsNullOrEmpty(project.project_path))
            {
                string font_lib_path = System.IO.Path.Combine(project.project_path, "Font");
                string font_lib_file = font.fontName;
                // CreateDirectory does nothing if the folder already exists, so this is safe to
                // repeat for each font.
                System.IO.Directory.CreateDirectory(font_lib_path);
                if (System.IO.File.Exists(font.file_path))
                {
                    if (!isTip)
                    {
                        if (System.IO.File.Exists(System.IO.Path.Combine(font_lib_path, font_lib_file)))
                        {
                            if (MessageBox.Show("此字体相同名字的文件,是否覆盖?", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                    // Overwrite is forced here because the user has already agreed, or the prompt
                    // was skipped on purpose. A font picked from the Font folder itself is not
                    // copied onto itself, which would empty the file.
                    if (System.IO.Path.GetFullPath(font.file_path) != System.IO.Path.GetFullPath(System.IO.Path.Combine(font_lib_path, font_lib_file)))
                        System.IO.File.Copy(font.file_path, System.IO.Path.Combine(font_lib_path, font_lib_file), true);
                }
                else
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(font_lib_path, font_lib_file)))
                    {
                        if (MessageBox.Show("此字体相同名字的文件,是否覆盖?", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    UIBinaryFileData.Ex_FontLibFile(font, System.IO.Path.Combine(font_lib_path, font_lib_file));
                }
                // Registered only after the file is in place, so a declined overwrite or a
                // throwing copy leaves the project unchanged.
                project.AddFont(font);
            }

            return true;
        }
        #endregion

        #region 通过文件夹加入
        /// <summary>
        /// Looks only at the top-level files of the folder. .ttf and .otf files, in any letter
        /// case, each open their own SetFontsForm dialog; any other file is read with
        /// Ex_FontLibFileRead and added with no dialog, and that branch does not rebuild the grid.
        /// </summary>
        public void AddFontOfPath(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            foreach (var item in dir.GetFiles())
            {
                string exname = item.Extension.ToLower();
                if (exname == ".ttf" || exname == ".otf")
                {
                    // A new ID is asked for once per file, just before its dialog opens.
                    SetFontsForm setform = new SetFontsForm(GetNewFontID(), item.FullName);
                    setform.ShowDialog();
                    if (setform.DialogResult == DialogResult.OK)
                    {
                        AddFont(setform.font);
                        ShowFontList();
                    }

                }
                else
                {
                    FontModel font = new FontModel();
                    if (UIBinaryFileData.Ex_FontLibFileRead(item.FullName, ref font) != UIDataConstCs.ERROR_NONE)
                    {
                        MessageBox.Show("当前字库不是华丽字库格式！", "消息");
                    }
                    else
                    {
                        AddFont(font);
                    }
                }
            }
        }
        #endregion

        #region 删除字体缓存
        /// <summary>
        /// When the page has a Font attribute, removes the first AttributeValues entry whose
        /// fatherID equals that attribute's ID, then removes the attribute object itself if it is
        /// found in the same collection.
        /// </summary>
        public void DelKbFullPage(ATKPageUIList page)
        {
            if (page.attribute_obj.ContainsKey(AttributeName.Font))
            {
                foreach (AttributeValues av in mainFrom.dataSet.AttributeValues)
                {
                    if (av.fatherID == page.attribute_obj[AttributeName.Font].ID)
                    {
                        mainFrom.dataSet.AttributeValues.Remove(av);
                        // The break ends the foreach right after Remove, so enumeration never
                        // continues over the changed collection; only one child entry is removed.
                        break;
                    }
                }
                int i = mainFrom.dataSet.AttributeValues.IndexOf(page.attribute_obj[AttributeName.Font]);
                if (i >= 0)
                {
                    mainFrom.dataSet.AttributeValues.RemoveAt(i);
                }
            }
        }
        #endregion

        #region 表格初始化
        /// <summary>
        /// 初始化表格样式
        /// </summary>
        /// <param name="dataGridView">表格控件</param>
        public static void InitDataGridViewStyle(DataGridView dataGridView)
        {
            // A null grid is ignored.
            if (dataGridView != null)
            {
                dataGridView.AllowUserToAddRows = false;
                dataGridView.AllowUserToDeleteRows = false;
                dataGridView.AllowUserToResizeColumns = false;
                dataGridView.AllowUserToResizeRows = false;
                dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dataGridView.ColumnHeadersHeight = 25;
                dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                dataGridView.ColumnHeadersDefaultCellStyle.BackColor = DockPanelInfo.BackGroundColor;
                dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.Cyan;
                dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = DockPanelInfo.BackGroundColor;
                dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = Color.Cyan;
                dataGridView.RowsDefaultCellStyle.ForeColor = Color.Cyan;
                dataGridView.RowsDefaultCellStyle.SelectionForeColor = Color.Cyan;
                // Selected rows use the same colours as unselected ones, so selection shows no
                // highlight.
                dataGridView.RowsDefaultCellStyle.BackColor = Color.FromArgb(50, 50, 50);
                dataGridView.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(50, 50, 50);
            }
        }
        #endregion

        private void dg_Font_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void dg_Font_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the header row, so header double-clicks are ignored.
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                var font_info = (ATKUsedFontInfo)dg_Font.Rows[e.RowIndex].Tag;
                if (font_info != null)
                {
                    // Every page's widget list is scanned, and each text widget whose cache holds
                    // this font ID is passed to selectText in turn, so several matches mean
                    // several calls.
                    foreach (var page in mainFrom.eater.pageSystem.pageList)
                    {
                        foreach (var wid in page.eater.objRenderer.wid_list)
                        {
                            if (wid.widType == wid_type.text)
                            {
                                MyRichText rtf = (MyRichText)wid.widget;
                                if (rtf.has_Cahe(font_info.fontID))
                                {
                                    mainFrom.dragFromNameFrom.selectText(rtf);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void dg_Font_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs only with a row selected and after Yes; the change goes through the eater under
            // the name "删除字库" before the grid is redrawn.
            if (e.KeyCode == Keys.Delete && dg_Font.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("你确定要删除所有选中的字体吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    mainFrom.eater.BeginComEater();
                    mainFrom.eater.commit("删除字库");
                    ShowFontList();
                }
            }
        }

        private void FontMesageForm_Activated(object sender, EventArgs e)
        {
            // Each activation registers this window with win_list, then moves focus to
            // dragNameFrom.
            mainFrom.win_list.remarkWin(this);
            mainFrom.dragNameFrom.Focus();
        }

        private void FontMesageForm_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void dg_Font_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Both cache-mode menu items share this handler, and the sender picks the mode. The Flash
        /// item gives mode 1 and returns at once, so only full-cache mode 0 reaches the dialog.
        /// </summary>
        private void fontCacheMode_Click(object sender, EventArgs e)
        {
            int mode = sender == flash模式ToolStripMenuItem ? 1 : 0;
            if (mode == 1)
            {
                return;
            }
            SetFontsForm setFontsForm = new SetFontsForm(GetNewFontID(), true, mode);
            setFontsForm.ShowDialog();
            if (setFontsForm.DialogResult == DialogResult.OK)
            {
                try
                {
                    AddFont(setFontsForm.font);
                    // The tag describes the font just added: its ID, its size, non-global, and
                    // mode "Full" here.
                    Tag_advocabularyFont tag = new Tag_advocabularyFont();
                    tag.fontID = setFontsForm.font.fontID;
                    tag.size = setFontsForm.font.fontSize;
                    tag.is_global = 0;
                    if (mode == 1)
                    {
                        tag.mode = "Flash";
                    }
                    else
                    {
                        tag.mode = "Full";
                    }
                    // The extension is the text after the last dot of fontName: "song.ttf" gives
                    // "ttf". It is passed with the tag to AddNoCoverFont, and that result goes to
                    // BuildTitle.ShowFontList.
                    var index = setFontsForm.font.fontName.LastIndexOf(".");
                    var ext = setFontsForm.font.fontName.Substring(index + 1, setFontsForm.font.fontName.Length - index - 1);
                    new BuildTitle().ShowFontList(mainFrom, mainFrom.eater.AddNoCoverFont(tag, ext));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("文件被占用或者不可写入");
                }
            }
        }
    }
}
