namespace ZenneTro
{
    public static class ConstValue
    {
        /// <summary>
        /// The key of the command view among the main window's views.
        /// </summary>
        public const string viewCommand = "Command";

        /// <summary>
        /// The most characters a text of the device holds.
        /// </summary>
        public const int V_TxtMaxLength = 255;

        /// <summary>
        /// The name of the property that holds a widget's text.
        /// </summary>
        public const string DrawObjPropText = "text";
    }

    /// <summary>
    /// The kinds of the command view's items, by their image.
    /// </summary>
    public enum ObjType
    {
        Text,
        flowText,
        flowPic,
    }

    /// <summary>
    /// How an edited setting is checked: as a text, as a widget's text, or not.
    /// </summary>
    public enum PropSetAction
    {
        None,
        PropSetText,
        PropSetControlText,
    }
}
