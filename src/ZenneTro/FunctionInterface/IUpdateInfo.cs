namespace ZenneTro.FunctionInterface
{
    /// <summary>
    /// Where the panels report progress.
    /// </summary>
    public interface IUpdateInfo
    {
        /// <summary>
        /// False asks a running refresh to stop.
        /// </summary>
        bool DownProTextFlag { get; }

        void SetProTextInfo(int progress);
    }
}
