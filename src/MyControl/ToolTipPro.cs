using System.Drawing;
using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// One tip at a time for the parts of a control that the control draws itself.
    /// </summary>
    public static class ToolTipPro
    {
        private static readonly ToolTip tip = new ToolTip();
        private static Control shownOn;
        private static Rectangle shownFor;
        private static string shownText;

        /// <summary>
        /// Shows the text below the mouse for the area; true when that text is already shown for it.
        /// </summary>
        public static bool ToolTip(Control control, Rectangle area, string text, Point location)
        {
            if (shownOn == control && shownFor == area && shownText == text)
            {
                return true;
            }
            shownOn = control;
            shownFor = area;
            shownText = text;
            tip.Show(text, control, location.X, location.Y + 20, 5000);
            return false;
        }
    }
}
