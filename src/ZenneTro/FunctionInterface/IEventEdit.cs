namespace ZenneTro.FunctionInterface
{
    /// <summary>
    /// The event editor, as the output panel opens an event from an error line.
    /// </summary>
    public interface IEventEdit
    {
        /// <summary>
        /// Opens the event of the widget named control_id on the page whose ID is page_id, with the
        /// caret at the 0-based line.
        /// </summary>
        void SetEvent(int page_id, string control_id, ControlEvent event_id, int line);
    }
}
