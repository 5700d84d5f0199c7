using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using XZ.Edit;
using XZ.Edit.Entity;
using XZ.Edit.Interfaces;
using ZenneTro.ZenneTroAttrStruct;

namespace ZenneTro.ZenneTroAttr
{
    /// <summary>
    /// The completion of the attributes of the widget named name (ControlBasic.ControlAttrList).
    /// </summary>
    public class ControlAttrTip : IDeControlAttr
    {
        private readonly string name;

        public ControlAttrTip(int layer, string name)
        {
            this.name = name;
        }

        /// <summary>
        /// After "name." and while an attribute's name is typed on, the list is the attributes.
        /// After another name and a dot the list the editor built for that name stays; elsewhere
        /// there is none.
        /// </summary>
        public void CreatEventTip(ref List<CompletionData> completionData, ControlBasic control, EditTextBox tb, char c, Point charLocation, IEdit edit)
        {
            Match typed = Regex.Match(edit.GetLineStr(charLocation.Y).Substring(0, edit.GetIndex(charLocation) + 1), @"(\w+)\.(\w*)$");
            if (typed.Success && typed.Groups[1].Value == name)
            {
                completionData = control.ControlAttrList.Select(a => CompletionData.Set(a.Text, a.Text, null, null)).ToList();
            }
            else if (!typed.Success || completionData == null || completionData.Count == 0)
            {
                completionData = null;
            }
        }
    }
}
