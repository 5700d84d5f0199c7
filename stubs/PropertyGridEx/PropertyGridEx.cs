// Stand-in for the PropertyGridEx library, which no registry serves: a PropertyGrid with the members the
// settings panel sets. It declares the colour properties that Mono's PropertyGrid lacks.
using System.Drawing;
using System.Windows.Forms;

namespace PropertyGridEx
{
    public class PropertyGridEx : PropertyGrid
    {
        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        public object RenderColors { get; set; }

        public bool ShowCustomProperties { get; set; }

        public new Color CategorySplitterColor { get; set; }

        public new Color SelectedItemWithFocusBackColor { get; set; }

        public new Color SelectedItemWithFocusForeColor { get; set; }
    }
}
