using HMI.Protocol;

namespace ZenneTro
{
    public enum AttributeName
    {
        Font,
    }

    /// <summary>
    /// A widget's type as the page renderer names it: the ControlType values.
    /// </summary>
    public enum wid_type
    {
        text = ControlType.TEXT,
    }

    /// <summary>
    /// An attribute value of a text (a font's ID, -1 none), a child of fatherID in the data set.
    /// </summary>
    public class AttributeValues
    {
        public int ID { get; set; } = -1;

        public int fatherID { get; set; }
    }

    /// <summary>
    /// Attribute values over a range of a text, from start (-1 its beginning) to end. A text
    /// widget's font covers its whole text.
    /// </summary>
    public static class TextExternsion
    {
        public static AttributeValues Ex_Attribute(int start, int end)
        {
            return new AttributeValues();
        }

        /// <summary>
        /// The value with its font deleted.
        /// </summary>
        public static AttributeValues Ex_fdel(int start, int end, AttributeValues value)
        {
            value.ID = -1;
            return value;
        }
    }
}
