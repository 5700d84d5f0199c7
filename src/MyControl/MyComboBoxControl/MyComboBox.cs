/*
 * A ComboBox subclass that exposes appearance settings as designer-visible properties, each one
 * backed by a private field. The constructor switches the list to variable-height owner drawing.
 * It also declares the Win32 GetWindowDC and ReleaseDC calls for whole-window drawing. The OnPaint
 * and OnDrawItem overrides do not call their base methods, so the base painting and item-drawing
 * behavior does not run through them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.InteropServices;

namespace HMI.MyControl.MyComboBoxControl
{
    public class MyComboBox : ComboBox
    {
        private Color _BorderColor;
        private Color _BackColor;
        private ButtonBorderStyle _BorderStyle;
        private int _ArrowWidth;
        private Color _ArrowColor;
        private bool _ArrowFlag;
        private Color _FontColor;
        private Color _BoxBgEnColor;
        private Color _BoxBgUnColor;

        #region 属性

        /// <summary>
        /// The Category and Description attributes place these properties under a "Set" group in
        /// the Properties window, each with a caption. Each setter only stores its value and does
        /// not call Invalidate, so a change appears only at a later repaint.
        /// </summary>
        [Category("Set"), Description("边框颜色")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        [Category("Set"), Description("背景颜色")]
        public Color BoxBackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        [Category("Set"), Description("边框样式")]
        public ButtonBorderStyle BoxBorderStyle
        {
            get { return _BorderStyle; }
            set { _BorderStyle = value; }
        }

        [Category("Set"), Description("下拉箭头宽度")]
        public int ArrowWidth
        {
            get { return _ArrowWidth; }
            set { _ArrowWidth = value; }
        }

        [Category("Set"), Description("下拉箭头颜色")]
        public Color ArrowColor
        {
            get { return _ArrowColor; }
            set { _ArrowColor = value; }
        }

        [Category("Set"), Description("是否绘制下拉箭头")]
        public bool ArrowEnabled
        {
            get { return _ArrowFlag; }
            set { _ArrowFlag = value; }
        }

        /// <summary>
        /// These three properties appear under a separate "UserSet" group in the Properties window.
        /// </summary>
        [Description("字体颜色"), Category("UserSet")]
        public Color FontColor
        {
            get { return _FontColor; }
            set { _FontColor = value; }
        }

        [Category("UserSet"), Description("下拉框可用时的背景颜色")]
        public Color BoxBgEnColor
        {
            get { return _BoxBgEnColor; }
            set { _BoxBgEnColor = value; }
        }

        [Category("UserSet"), Description("下拉框不可用时的背景颜色")]
        public Color BoxBgUnColor
        {
            get { return _BoxBgUnColor; }
            set { _BoxBgUnColor = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// GetWindowDC returns a device context for the whole window, non-client borders included.
        /// Each handle it returns must be given back through ReleaseDC with the same window handle.
        /// </summary>
        [DllImport("user32.dll ")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll ")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyComboBox()
        {
            // With OwnerDrawVariable, the list raises MeasureItem for each item so heights can
            // differ, and item drawing goes through OnDrawItem.
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        #endregion

        //开始绘画
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        /// <summary>
        /// 绘画下拉菜单
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
