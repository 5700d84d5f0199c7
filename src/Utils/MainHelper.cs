using System.Drawing;
using System.Windows.Forms;

namespace HMI.Utils
{
    public static class MainHelper
    {
        /// <summary>
        /// Saves of the open project since it was opened.
        /// </summary>
        public static int SaveFileCount { get; set; }

        public static void SetFont_9(Control control)
        {
            Font font = control.Font;
            control.Font = SetFontIntValue(ref font, 9);
        }

        /// <summary>
        /// The same font at the given point size.
        /// </summary>
        public static Font SetFontIntValue(ref Font font, int size)
        {
            if (font.Size != size)
            {
                font = new Font(font.FontFamily, size, font.Style);
            }
            return font;
        }
    }
}
