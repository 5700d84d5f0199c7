using System.Collections.Generic;
using System.Drawing;
using XZ.Edit;
using XZ.Edit.Entity;
using XZ.Edit.Interfaces;

namespace ZenneTro.ZenneTroAttrStruct
{
    /// <summary>
    /// The attributes of a widget type, as a script's completion list offers them.
    /// </summary>
    public interface IDeControlAttr
    {
        /// <summary>
        /// Sets the completion list for the character just typed at charLocation, or null when
        /// none applies.
        /// </summary>
        void CreatEventTip(ref List<CompletionData> completionData, ControlBasic control, EditTextBox tb, char c, Point charLocation, IEdit edit);
    }
}
