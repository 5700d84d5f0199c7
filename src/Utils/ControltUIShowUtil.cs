using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HMI.MyControl.ProjectHistory;

namespace HMI.Utils
{
    /// <summary>
    /// Small display helpers of the file menu and the recent-projects list.
    /// </summary>
    public class ControltUIShowUtil
    {
        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Highlights a link label while the mouse is over it.
        /// </summary>
        public void ShowLabColor(Label lab, MouseEventArgs e)
        {
            lab.ForeColor = lab.ClientRectangle.Contains(e.Location) ? Color.FromArgb(71, 169, 255) : Color.FromArgb(0x66, 0x66, 0x66);
        }

        /// <summary>
        /// A marker picture of the given width and height at (x, y), from image bytes (none when null).
        /// </summary>
        public PictureBox GetPictureBox(byte[] img, int width, int x, int y, int height)
        {
            PictureBox box = new PictureBox
            {
                Location = new Point(x, y),
                Size = new Size(width, height),
                SizeMode = PictureBoxSizeMode.StretchImage,
            };
            if (img != null)
            {
                box.Image = Image.FromStream(new MemoryStream(img));
            }
            return box;
        }

        /// <summary>
        /// Puts the marker on the entries of the given rows and shows the message with the row
        /// number (counted from 1) when the mouse is over it.
        /// </summary>
        public void CalcPageNumberAndResetText(List<int> rows, List<ProjectHistoryControl> controls, PictureBox marker, string message)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                controls[i].Controls.Add(marker);
                marker.BringToFront();
                toolTip.SetToolTip(marker, message + " " + (rows[i] + 1));
            }
        }
    }
}
