namespace ZenneTro
{
    public static class CodeFormat
    {
        /// <summary>
        /// The code as the debugger takes it: without the spaces and tabs around it.
        /// </summary>
        public static string FormatEditCodeForDebug(string code)
        {
            return code.Trim(' ', '\t', '\r', '\n');
        }
    }
}
