namespace HMI.MyControl
{
    /// <summary>
    /// Which way a line or scroll bar of these controls runs.
    /// </summary>
    public enum Direction
    {
        Horizontal,
        Vertical,
    }
}
