using System.ComponentModel;
using System.Windows.Forms;

namespace HMI.MyControl
{
    public class MyContextMenuStrip : ContextMenuStrip
    {
        public MyContextMenuStrip(IContainer container)
            : base(container)
        {
        }
    }
}
