namespace ZenneTro.ATKLanguage
{
    /// <summary>
    /// What a device script reports when it ends.
    /// </summary>
    public class ScriptErrInfo
    {
        public enum _ps_exit_code
        {
        }
    }
}
