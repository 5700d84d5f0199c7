using System.Windows.Forms;

namespace HMI.MyControl
{
    /// <summary>
    /// A panel of picture tiles that knows which tile was pressed last.
    /// </summary>
    public class CustomPanel : Panel
    {
        public int SelecedID { get; set; }
    }
}
