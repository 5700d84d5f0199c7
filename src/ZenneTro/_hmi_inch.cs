namespace ZenneTro
{
    /// <summary>
    /// The screen size of a panel model. The first commit names no size, so none is listed.
    /// </summary>
    public enum _hmi_inch
    {
    }
}
