namespace ZenneTro
{
    /// <summary>
    /// The keys of the system settings' texts.
    /// </summary>
    public enum SC
    {
        messageWarn,
        control_Text,
        message_OptionDiffent,
        FormChild_SysConfig,
        message_TextTooLong,
        message_TextLineBreak,
    }

    /// <summary>
    /// Texts by key, in the current language's table.
    /// </summary>
    public static class SysResource
    {
        public static string GetString(SC key)
        {
            return LanguageMgr.ConvertText(key.ToString());
        }
    }
}
