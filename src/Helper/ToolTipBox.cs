using System.Drawing;
using System.Windows.Forms;

namespace HMI.Helper
{
    /// <summary>
    /// A notice in the lower right corner of the screen that closes itself after the given time.
    /// </summary>
    public static class ToolTipBox
    {
        public static void Show(string title, string text, Image icon, int milliseconds)
        {
            Form box = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
                Size = new Size(360, 64),
            };
            box.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle,
                Text = title + "\r\n" + text,
                Image = icon,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleCenter,
            });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            box.Location = new Point(area.Right - box.Width - 8, area.Bottom - box.Height - 8);
            Timer timer = new Timer { Interval = milliseconds };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                box.Close();
            };
            box.Show();
            timer.Start();
        }
    }
}
