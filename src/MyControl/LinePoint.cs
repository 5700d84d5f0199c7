namespace HMI.MyControl
{
    /// <summary>
    /// Where MyLineControl draws its line: Top a vertical line from the top, the others a
    /// horizontal line from the left, from the right or centred.
    /// </summary>
    public enum LinePoint
    {
        Left,
        Top,
        Right,
        Center,
    }
}
