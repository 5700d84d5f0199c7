namespace ZenneTro.ZenneTroAttrStruct
{
    /// <summary>
    /// Whether a widget offers an attribute or a value.
    /// </summary>
    public enum VALIDITY
    {
        NULL,
        VALID
    }

    public enum AttrType
    {
        Int,
        String,
        Bool
    }

    /// <summary>
    /// One attribute of a widget, in its group, with the values it may take.
    /// </summary>
    public class ControlAttr
    {
        public string Text { get; set; }

        public string Group { get; set; }

        public string[] ValueList { get; set; }

        public AttrType ValueType { get; set; }
    }
}
