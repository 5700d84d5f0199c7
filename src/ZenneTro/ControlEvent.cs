namespace ZenneTro
{
    /// <summary>
    /// The events of a widget that run a script; the name is the event's key.
    /// </summary>
    public enum ControlEvent
    {
        Press,
        Release,
    }
}
