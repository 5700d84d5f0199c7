using System;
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
            // UserPaint sends painting of the box to OnPaint instead of the native control.
            SetStyle(ControlStyles.UserPaint, true);
            // Double buffering and variable item heights are used only when visual themes are
            // present. Otherwise the flat style and fixed item height apply.
            if (OSFeature.Feature.IsPresent(OSFeature.Themes))
            {
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                DrawMode = DrawMode.OwnerDrawVariable;
            }
            else
            {
                FlatStyle = FlatStyle.Flat;//创建不是主题状态的下拉列表
                // OwnerDrawFixed gives every item the same height, taken from ItemHeight.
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
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
    }
}
