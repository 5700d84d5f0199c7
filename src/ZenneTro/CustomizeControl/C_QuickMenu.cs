using System.Windows.Forms;

namespace ZenneTro.CustomizeControl
{
    /// <summary>
    /// The quick menu panel over a page; the forms keep it hidden.
    /// </summary>
    public class C_QuickMenu : Panel
    {
    }
}
