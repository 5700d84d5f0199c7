using System.Windows.Forms;
using ZenneTro;

namespace HMI.My
{
    /// <summary>
    /// The text of a text widget, as a rich text whose font attribute covers the whole text: the
    /// text this program shows for the widget is its name.
    /// </summary>
    public class MyRichText
    {
        private readonly Control view;

        public MyRichText(ControlBasic widget, Control view = null)
        {
            this.Widget = widget;
            this.view = view;
        }

        public ControlBasic Widget { get; }

        public int TextLength
        {
            get { return Widget?.Name?.Length ?? 0; }
        }

        public int SelectEnd
        {
            get { return TextLength; }
        }

        /// <summary>
        /// Selects the whole text; false when there is no text widget.
        /// </summary>
        public bool Select()
        {
            return Widget != null;
        }

        public void ChangeAttribute(AttributeName name, AttributeValues value)
        {
            Widget.FontID = value.ID >= 0 ? value.ID : (int?)null;
        }

        public void UpText(int end)
        {
            view?.Invalidate();
        }

        public bool has_Cahe(int fontID)
        {
            return Widget.FontID == fontID;
        }
    }
}
