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
        /// The message of a text key at a level (a NotifyType): the key's text in the current
        /// language's table, or the given text where the table has no line for the key.
        /// </summary>
        public static NotifyMessage NotifyMsg(string key, int level, string text)
        {
            string converted = LanguageMgr.ConvertText(key);
            return new NotifyMessage { Text = converted == key ? text : converted, Type = (NotifyType)level };
        }
    }
}
