namespace ZenneTro.Function
{
    public static class Functions
    {
        /// <summary>
        /// The event's name as the user sees it: the event's key.
        /// </summary>
        public static string GetEventControlCsvName(ControlEvent controlEvent)
        {
            return controlEvent.ToString();
        }
    }
}
