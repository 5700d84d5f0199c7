using System.Collections.Generic;
using System.Windows.Forms;
using ZenneTro;

namespace HMI.MyControl
{
    /// <summary>
    /// A panel of picture tiles that knows which tile was pressed last.
    /// </summary>
    public class CustomPanel : Panel
    {
        public int SelecedID { get; set; }

        public List<PicModel> Pictures { get; set; } = new List<PicModel>();
    }
}
