// Stand-in for the media player that the program runs from <program folder>\MediaPlayer\MediaPlayer\
// MediaPlayer.exe (an outside player program, not served): a small window that opens the file it
// is given and shows its name and size. It plays nothing.
using System;
using System.IO;
using System.Windows.Forms;

namespace MediaPlayer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "";
            string text;
            try
            {
                using (FileStream file = File.OpenRead(path))
                {
                    text = Path.GetFileName(path) + "\n" + file.Length + " 字节";
                }
            }
            catch (Exception ex)
            {
                text = ex.Message;
            }
            Form form = new Form { Text = "MediaPlayer - " + Path.GetFileName(path), Width = 360, Height = 120 };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
