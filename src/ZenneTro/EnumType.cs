namespace ZenneTro
{
    public static class EnumType
    {
        /// <summary>
        /// What an undo record changed.
        /// </summary>
        public enum OperationType
        {
            Event,
        }

        public static class Functions
        {
            /// <summary>
            /// The group an event is listed under in the script completion: each event is a group
            /// of its own.
            /// </summary>
            public static string GetControlEvents(ControlEvent controlEvent)
            {
                return controlEvent.ToString();
            }
        }
    }
}
