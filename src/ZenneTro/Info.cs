namespace ZenneTro
{
    /// <summary>
    /// The prefixes of the log lines.
    /// </summary>
    public static class Info
    {
        public const string E_OK = "OK";
        public const string E_Error = "Error";
    }
}
