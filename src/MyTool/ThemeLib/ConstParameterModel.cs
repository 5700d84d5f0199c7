using System.Drawing;

namespace HMI.MyTool.ThemeLib
{
    public static class ConstParameterModel
    {
        /// <summary>
        /// The background of panels and of the cards on them.
        /// </summary>
        public static Color PanelBgColor = SystemColors.Control;
    }
}
