using System.Drawing;

namespace ZenneTro
{
    public static class DockPanelInfo
    {
        /// <summary>
        /// The dark background of the panels drawn in cyan.
        /// </summary>
        public static Color BackGroundColor = Color.FromArgb(45, 45, 48);
    }
}
