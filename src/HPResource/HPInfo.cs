using System;
using System.Windows.Forms;

namespace HMI.HPResource
{
    /// <summary>
    /// The device series and models of the demo kit; a value is its place in a list bound to it.
    /// </summary>
    public class HPInfo
    {
        public enum Serial
        {
            HPDemoKit,
        }

        public enum Model
        {
            DEMOKIT,
        }
    }

    public static class ComboboxDictionaryInstance
    {
        /// <summary>
        /// Fills the list with the names of the enum, in the order of their values.
        /// </summary>
        public static void BindCombobox(ComboBox comboBox, Type enumType)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(Enum.GetNames(enumType));
        }
    }
}
