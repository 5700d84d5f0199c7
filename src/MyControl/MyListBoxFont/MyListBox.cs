/*
 * An owner-drawn list box that paints each item as its string form on the control's background
 * colour. Selected rows also get a flat button frame. InitializeComponent runs from the
 * constructor and creates the drawing format, a context menu, and two flat buttons whose Click
 * handlers are wired there; the clear button's handler empties the whole list. Dispose releases
 * the component container that the menu was created with.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace HMI.MyControl.MyListBoxFont
{
    internal class MyListBox : ListBox
    {
        private int cmb_width;
        /// <summary>
        /// Disposes the designer container only when called from Dispose() rather than from a
        /// finalizer, then lets ListBox release its own handle and resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._fmt = new StringFormat();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_AllCache = new System.Windows.Forms.Button();
            this.btn_Flash = new System.Windows.Forms.Button();
            this.menu.SuspendLayout();
            // 
            // MyListBox
            // 
            this._fmt.Alignment = StringAlignment.Center;
            this._fmt.LineAlignment = StringAlignment.Center;

            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menu.ShowImageMargin = false;
            this.btn_AllCache.AutoSize = false;
            this.btn_AllCache.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(69)))));
            this.btn_AllCache.FlatAppearance.BorderSize = 0;
            this.btn_AllCache.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AllCache.ForeColor = System.Drawing.Color.Gainsboro;
            this.btn_AllCache.Image = global::HMI.Properties.Resources.picBackDownL1;
            this.btn_AllCache.Text = "全部缓清";
            this.btn_AllCache.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_AllCache.Click += new System.EventHandler(this.btn_All_Click);
            this.btn_Flash.AutoSize = false;
            this.btn_Flash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(69)))));
            this.btn_Flash.FlatAppearance.BorderSize = 0;
            this.btn_Flash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Flash.ForeColor = System.Drawing.Color.Gainsboro;
            this.btn_Flash.Image = global::HMI.Properties.Resources.DownDrop2;
            this.btn_Flash.Text = "刷新";
            this.btn_Flash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Flash.Click += new System.EventHandler(this.btn_Flash_Click);
            this.menu.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private StringFormat _fmt;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.Button btn_AllCache;
        private System.Windows.Forms.Button btn_Flash;

        #endregion
        public MyListBox()
        {
            // InitializeComponent switches DrawMode to OwnerDrawVariable, which makes ListBox
            // route item painting to OnDrawItem below.
            InitializeComponent();
        }
        /// <summary>
        /// Paints one item: fills the bounds with BackColor, adds a flat button frame if the item
        /// is selected, then draws the text left-aligned and vertically centred using e.Font and
        /// ForeColor.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The while with its closing break acts as a single guarded pass: ListBox can pass
            // Index -1, for example when the list is empty, and that case draws nothing.
            while (e.Index >= 0 && e.Index < this.Items.Count)
            {
                var format = new StringFormat();
                format.LineAlignment = StringAlignment.Center; 
                format.Alignment = StringAlignment.Near;
                var backBrush = new SolidBrush(this.BackColor);
                var foreBrush = new SolidBrush(this.ForeColor);
                var bgrect = new RectangleF(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);

                // Filling first wipes whatever was painted in these bounds before, since owner
                // drawing does not clear them.
                e.Graphics.FillRectangle(backBrush, bgrect);

                // State is a flag set, so the Selected bit is masked out; Focus and other bits may
                // be set with it.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    bgrect = new RectangleF(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height - 1);
                    var displayBounds = new RectangleF(e.Bounds.Left, this.ItemHeight * e.Index, e.Bounds.Width, e.Bounds.Height - 1);
                    var shownBmp = new Bitmap((int)displayBounds.Width, (int)displayBounds.Height);//显示
                    var unselectedBmp = new Bitmap((int)displayBounds.Width, (int)displayBounds.Height);//未选中
                    LinearGradientBrush linearGradientBrush = null;

                    displayBounds = new RectangleF(e.Bounds.Left, this.ItemHeight * e.Index, e.Bounds.Width, e.Bounds.Height -4);
                    RectangleF eBounds = new RectangleF(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height - 1);

                    // The frame is drawn onto the item's own bounds in the control's graphics,
                    // under the text drawn next.
                    ControlPaint.DrawButton(e.Graphics, e.Bounds, ButtonState.Flat);
                    Graphics shownGraphics = Graphics.FromImage(shownBmp);
                    Graphics unselectedGraphics = Graphics.FromImage(unselectedBmp);
                    linearGradientBrush = new LinearGradientBrush(eBounds, ColorTranslator.FromHtml("#6C8A90"), ColorTranslator.FromHtml("#6C8A90"), 90);

                    shownGraphics.FillRectangle(linearGradientBrush, eBounds);
                    unselectedGraphics.FillRectangle(Brushes.White, eBounds);
                }

                // Text uses the same brush whether or not the item is selected, so only the frame
                // marks the selection.
                e.Graphics.DrawString(Convert.ToString(this.Items[e.Index]), e.Font, foreBrush, e.Bounds, format);

                break;
            }
        }

        /// <summary>
        /// With no call to the base method, handlers attached to MouseClick are not raised for this
        /// control.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {

        }

        /// <summary>
        /// Removes items from the last index down to 0. Each removal then only affects positions
        /// already handled, so the index i stays valid throughout.
        /// </summary>
        private void btn_All_Click(object sender, System.EventArgs e)
        {

            if (this.Items.Count > 0)
            {
                for (int i = this.Items.Count - 1; i >= 0; i--)
                {
                    this.Items.RemoveAt(i);
                }
            }
        }

        private void btn_Flash_Click(object sender, System.EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
