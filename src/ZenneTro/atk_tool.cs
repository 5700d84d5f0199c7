namespace ZenneTro
{
    /// <summary>
    /// The design tool of a page: the select tool, or the number of the widget type it places.
    /// </summary>
    public enum atk_tool
    {
        TOOL_SELECT = 0,
    }
}
