namespace ZenneTro
{
    /// <summary>
    /// The screen size of a panel model. No size is listed, so a model's size shows as its number.
    /// </summary>
    public enum _hmi_inch
    {
    }
}
