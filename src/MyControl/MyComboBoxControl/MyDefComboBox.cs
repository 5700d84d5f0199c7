/*
 * A ComboBox that paints its closed box itself: a filled background, a border, a square flat
 * drop-down button at the right and the current text. It draws list items as plain text over the
 * system item background. The parameterless constructor picks its styles by whether visual themes
 * are available. The int overload sets none of these styles, so it keeps the default ComboBox
 * behavior.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace HMI.MyControl.MyComboBoxControl
{
    /// <summary>
    /// 自定义下拉列表.
    /// </summary>
    class MyDefComboBox : ComboBox
    {
        public object bmp = null;

        public MyDefComboBox()
        {
            //设置控件样式
            SetStyle(ControlStyles.ResizeRedraw, true);
            // UserPaint routes painting of the surface to OnPaint. ResizeRedraw repaints the whole
            // box on every resize, so the right-aligned button follows the width.
            SetStyle(ControlStyles.UserPaint, true);
            // With themes on, double buffering and variable-height items are used. Without themes,
            // a flat style with fixed-height items is used.
            if (OSFeature.Feature.IsPresent(OSFeature.Themes))
            {
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                DrawMode = DrawMode.OwnerDrawVariable;
            }
            else
            {
                FlatStyle = FlatStyle.Flat;//创建不是主题状态的下拉列表
                DrawMode = DrawMode.OwnerDrawFixed;
            }
        }

        public MyDefComboBox(int i)
        {

        }

        /// <summary>
        /// 绘制下拉框.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The box, the arrow button at its right and the selected item's text.
            Rectangle r = ClientRectangle;
            // A disabled box is filled with the Control system color instead of the Window color.
            e.Graphics.FillRectangle(Enabled ? SystemBrushes.Window : SystemBrushes.Control, r);
            ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            // The button's side equals the client height; a 120×21 box gets a 21×21 button at
            // x=99.
            ControlPaint.DrawComboButton(e.Graphics, r.Right - r.Height, r.Top, r.Height, r.Height, ButtonState.Flat);
            // The text starts 3 pixels in and stops at the button. For a 120×21 box that gives x=3
            // and width 96, and longer text ends in an ellipsis.
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(r.X + 3, r.Y, r.Width - r.Height - 3, r.Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
        }

        /// <summary>
        /// Nothing here changes e.ItemHeight, so each item keeps the height it arrives with.
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, and then only the background and the
            // focus rectangle are drawn.
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The empty body skips the base background fill, because OnPaint already fills the whole
        /// client rectangle.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
    }
}
