using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// An audio resource's node in the main window's work area.
    /// </summary>
    public class AudioNodeControl : Control
    {
        public AudioNodeControl(string path, string name)
        {
            this.Text = name;
        }
    }
}
