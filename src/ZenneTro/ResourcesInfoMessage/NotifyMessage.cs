namespace ZenneTro.ResourcesInfoMessage
{
    public enum NotifyType
    {
        Message = 1,
        Warning = 3,
    }

    /// <summary>
    /// A message for the main window's message bar.
    /// </summary>
    public class NotifyMessage
    {
        public string Text { get; set; }

        public NotifyType Type { get; set; }

        /// <summary>
        /// The message of a text key at a level (a NotifyType). There is no text table, so the
        /// given text is the message.
        /// </summary>
        public static NotifyMessage NotifyMsg(string key, int level, string text)
        {
            return new NotifyMessage { Text = text, Type = (NotifyType)level };
        }
    }
}
