namespace ZenneTro.FunctionInterface
{
    /// <summary>
    /// Where the panels report progress and log.
    /// </summary>
    public interface IUpdateInfo
    {
        /// <summary>
        /// False asks a running refresh to stop.
        /// </summary>
        bool DownProTextFlag { get; }

        void SetProTextInfo(int progress);

        /// <summary>
        /// Writes one line to the output log.
        /// </summary>
        void Log(string text);
    }
}
