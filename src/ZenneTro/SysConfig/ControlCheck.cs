using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZenneTro
{
    public static class SelectProp
    {
        /// <summary>
        /// A text setting is checked as a text, the one named as a widget's text as that; text is
        /// the setting's name as shown.
        /// </summary>
        public static PropSetAction getPropSet(PropertyDescriptor descriptor, out string text)
        {
            text = descriptor.DisplayName;
            if (descriptor.PropertyType != typeof(DrawObj))
            {
                return PropSetAction.None;
            }
            return descriptor.Name == ConstValue.DrawObjPropText ? PropSetAction.PropSetControlText : PropSetAction.PropSetText;
        }
    }

    /// <summary>
    /// The checks of an edited text; a failed one adds its message.
    /// </summary>
    public static class ControlCheck
    {
        /// <summary>
        /// A text holds at most ConstValue.V_TxtMaxLength characters.
        /// </summary>
        public static bool TextControlCheck(DrawObj obj, StringBuilder messText)
        {
            if (obj != null && obj.text.Length > ConstValue.V_TxtMaxLength)
            {
                messText.Append(SysResource.GetString(SC.message_TextTooLong));
                return false;
            }
            return true;
        }

        /// <summary>
        /// A widget's text passes the text check and is one line.
        /// </summary>
        public static bool HMITextCheck(DrawObj obj, StringBuilder messText)
        {
            if (obj != null && obj.text.Any(char.IsControl))
            {
                messText.Append(SysResource.GetString(SC.message_TextLineBreak));
                return false;
            }
            return TextControlCheck(obj, messText);
        }
    }

    public enum CustomMessageBoxIcon
    {
        Warn,
    }

    public static class CustomMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, CustomMessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
