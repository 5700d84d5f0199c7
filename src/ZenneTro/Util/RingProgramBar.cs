using System.Windows.Forms;

namespace ZenneTro.Util.LoadUtil
{
    /// <summary>
    /// The ring-shaped progress bar that UpdateRingBar drives.
    /// </summary>
    public class RingProgramBar : Control
    {
    }
}
