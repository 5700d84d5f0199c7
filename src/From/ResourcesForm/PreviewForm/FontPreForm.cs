/*
 * Shows a paged, magnified grid of the glyph bitmaps in a FontModel, each font bit drawn as a
 * square block of pixels. CalculatePreFont fits the picture box to the form, picks a magnification
 * and derives the cells per row, cells per column and page count. ShowPreFont then paints the
 * current page into a fresh bitmap, using fontWidth, xNum and yNum, so it must follow
 * CalculatePreFont. Both run on Load and on every resize that is not a minimize, while the page
 * buttons and the Up/Down keys only move curPage within range and redraw.
 */
using ZenneTro;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;


namespace HMI.From.ResourcesForm.PreviewForm
{
    public class FontPreForm : Form
    {
        #region 变量
        private FontModel font;

        //计算出的页数
        private int pageCount;
        //当前页数
        private int curPage;
        //x显示的最多大小
        private int xNum;
        //y显示的最多大小
        private int yNum;
        //字体预览宽度
        private int fontWidth;
        //预览的图片
        Bitmap bmp;
        #endregion
        #region 函数
        public FontPreForm(FontModel font)
        {
            // Set first: under Mono the designer's auto-scaling already raises SizeChanged.
            this.font = font;
            InitializeComponent();
            this.Icon = Properties.Resources.preview;
        }
        /// <summary>
        /// 界面绘制前计算
        /// </summary>
        private void FontPreForm_Load(object sender, EventArgs e)
        {
            //计算每页的缩放大小和每页显示的内容数量
            CalculatePreFont();
            //展示所有的字
            ShowPreFont();
        }
        /// <summary>
        /// 计算布局样式
        /// </summary>
        private void CalculatePreFont()
        {
            // The picture box tracks the form, leaving 30 pixels across and 100 down for the
            // buttons and label.
            this.pic_PreFont.Size = new Size(this.Width - 30, this.Height - 100);
            //自动计算放大倍数和页数
            decimal n = 2;
            while (true)
            {
                // Each pass tests whether one more enlargement step still fits; the first failure
                // steps back by two. With cellHeight 16 and a 300-high box, the pass starting at
                // 17 computes 288, moves n to 18, tests 288+19=307>300, and sets fontWidth to 16.
                decimal nwidth = this.font.Desc.cellWidth * (n + 1);
                decimal nheight = this.font.Desc.cellHeight * (n + 1);
                n++;
                //(n + 1) * (cellWidth or cellHeight) + n + 1 ： n间隔的宽度或高度 n+1个字符的宽度或长度  图片宽度或长度
                if ((nwidth + n + 1 > this.pic_PreFont.Width) || (nheight + n + 1 > this.pic_PreFont.Height))
                {
                    // If the very first pass fails, this leaves a magnification of 1.
                    n -= 2;
                    this.fontWidth = (int)n;
                    break;
                }
            }
            // A cell slot spans n*cellWidth + n + 1 pixels, the same stride ShowPreFont uses; with
            // n 16, cellWidth 8 and a 300-wide box, 300/145 gives 2 columns.
            this.xNum = (int)Math.Floor(this.pic_PreFont.Width / (n + this.font.Desc.cellWidth * n + 1));
            this.yNum = (int)Math.Floor(this.pic_PreFont.Height / (n + this.font.Desc.cellHeight * n + 1));
            // Ceiling division: 95 cells at 2 per page give (95+1)/2 = 48 pages.
            this.pageCount = (this.font.Desc.cellCount + this.xNum * this.yNum - 1) / (this.xNum * this.yNum);
            
            ShowPageInfo();
        }
        /// <summary>
        /// 绘制字库
        /// </summary>
        private void ShowPreFont()
        {
            //计算图片大小
            Bitmap old = this.bmp;
            // Sized to the box as it is now, so a resize yields a matching bitmap.
            this.bmp = new Bitmap(this.pic_PreFont.Width, this.pic_PreFont.Height);
            Graphics g = Graphics.FromImage(this.bmp);
            g.Clear(Color.White);

            //拿到每个字的位置
            Point[] ps = new Point[this.xNum * this.yNum];
            for (int y = 0; y < this.yNum; y++)
            {
                for (int x = 0; x < this.xNum; x++)
                {
                    // Slots run row by row; with fontWidth 16 and cellWidth 8 the stride is 145,
                    // so slot 1 starts at x 146.
                    ps[x + y * this.xNum] = new Point(1 + x * (this.fontWidth * font.Desc.cellWidth + this.fontWidth + 1), 1 + y * (this.fontWidth * font.Desc.cellHeight + this.fontWidth + 1));
                }
            }
            //按行列顺序绘制字模的中心部分(除了最右列和最上行的部分)（真实的字模数据中最上行和最右列绘制的是下一个字的内容）
            for (int i = 0; i < this.xNum * this.yNum; i++)
            {
                // The last page may have spare slots; drawing stops at the first index past
                // cellCount.
                if (curPage * xNum * yNum + i >= this.font.Desc.cellCount)
                {
                    break;
                }
                // The border leaves a one-pixel margin, so the cell's pixels start at the slot
                // origin plus 1.
                g.DrawRectangle(Pens.Black, new Rectangle(ps[i], new Size(this.fontWidth * this.font.Desc.cellWidth + 2, this.fontWidth * this.font.Desc.cellHeight + 2)));
                for (int y = 0; y < font.Desc.cellHeight; y++)
                {
                    for (int x = 0; x < font.Desc.cellWidth; x++)
                    {
                        // A bit equal to 1 becomes a black fontWidth-sized square; any other value
                        // becomes white.
                        g.FillRectangle(font.GetCell(curPage * xNum * yNum + i, x, y) == 1 ? Brushes.Black : Brushes.White, ps[i].X + 1 + x * this.fontWidth, ps[i].Y + 1 + y * this.fontWidth, this.fontWidth, this.fontWidth);
                    }
                }
            }
            
            // A new bitmap is built on every redraw, including each page flip and each resize;
            // the one it replaces is released.
            g.Dispose();
            this.pic_PreFont.Image = this.bmp;
            // Released only after the box shows the new bitmap, so the box never displays a
            // disposed image.
            old?.Dispose();
        }
        //页面信息
        private void ShowPageInfo()
        {
            // curPage is 0-based, so the label adds 1.
            this.lab_PageInfo.Text = "每页显示:" + (this.xNum * this.yNum) + "个字模  " + "第" + (this.curPage + 1) + "页" + "/" + "共" + this.pageCount + "页";
        }
        //字体预览窗口大小转变，重绘
        private void FontPreForm_SizeChanged(object sender, EventArgs e)
        {
            // A minimized window leaves no room for the picture; restoring it lays it out again.
            if (this.WindowState == FormWindowState.Minimized) return;
            // Slot counts and bitmap size depend on the form size, so both are recomputed before
            // redrawing; curPage is kept.
            CalculatePreFont();
            this.ShowPreFont();
        }
        //向后翻页
        private void btn_Down_Click(object sender, EventArgs e)
        {
            // Increment first, then clamp, so pressing past the last page stays on the last page.
            if (++this.curPage > this.pageCount - 1)
            {
                this.curPage = this.pageCount - 1;
            }
            this.ShowPageInfo();
            this.ShowPreFont();
        }
        //向前翻页
        private void btn_Up_Click(object sender, EventArgs e)
        {
            // Decrement first, then clamp at the first page.
            if (--this.curPage < 0)
            {
                this.curPage = 0;
            }
            this.ShowPageInfo();
            this.ShowPreFont();
        }
        //键盘翻页
        private void FontPreForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Up maps to the previous page and Down to the next, matching the two buttons.
            if (e.KeyCode == Keys.Up)
            {
                this.btn_Up_Click(sender, e);
            }
            if (e.KeyCode == Keys.Down)
            {
                this.btn_Down_Click(sender, e);
            }
        }

        // The buttons would take Up and Down to move the focus before KeyDown is raised.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                FontPreForm_KeyDown(this, new KeyEventArgs(keyData));
                // Returning true marks the key as handled so it is not processed further.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 代码生成
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.pic_PreFont = new PictureBox();
            this.btn_Up = new Button();
            this.btn_Down = new Button();
            this.lab_PageInfo = new Label();
            ((ISupportInitialize)this.pic_PreFont).BeginInit();
            this.SuspendLayout();
           
            this.pic_PreFont.BackColor = Color.Thistle;

            this.pic_PreFont.Location = new Point(10, 50);
            this.pic_PreFont.Name = "pic_PreFont";
            this.pic_PreFont.Size = new Size(374, 300);
            this.pic_PreFont.TabIndex = 1;
            this.pic_PreFont.TabStop = false;
            this.btn_Up.Location = new Point(140, 10);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new Size(75, 30);
            this.btn_Up.TabIndex = 2;
            this.btn_Up.Text = "上一页";
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new EventHandler(this.btn_Up_Click);
            this.btn_Down.Location = new Point(310, 10);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new Size(75, 30);
            this.btn_Down.TabIndex = 3;
            this.btn_Down.Text = "下一页";
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new EventHandler(this.btn_Down_Click);
            this.lab_PageInfo.AutoSize = true;
            this.lab_PageInfo.Location = new Point(10, 20);
            this.lab_PageInfo.Name = "lab_PageInfo";
            this.lab_PageInfo.Size = new Size(113, 13);
            this.lab_PageInfo.TabIndex = 4;
            this.lab_PageInfo.Text = "每页显示:1 第1页 共1页";

            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(404, 361);
            base.Controls.Add(this.lab_PageInfo);
            base.Controls.Add(this.btn_Down);
            base.Controls.Add(this.btn_Up);
            base.Controls.Add(this.pic_PreFont);

            base.MinimumSize = new Size(243, 341);
            base.Name = "FontPreForm";
            this.Text = Language.Resx.FontPrevTitle;

            base.Load += new EventHandler(this.FontPreForm_Load);
            base.SizeChanged += new EventHandler(this.FontPreForm_SizeChanged);
            base.KeyDown += new KeyEventHandler(this.FontPreForm_KeyDown);
            ((ISupportInitialize)this.pic_PreFont).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private IContainer components;
        private PictureBox pic_PreFont;
        private Button btn_Up;
        private Button btn_Down;
        private Label lab_PageInfo;
    }
}
