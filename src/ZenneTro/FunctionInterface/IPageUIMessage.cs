namespace ZenneTro.FunctionInterface
{
    /// <summary>
    /// The page list, told by the pages when they change.
    /// </summary>
    public interface IPageUIMessage
    {
        /// <summary>
        /// The current page changed: its thumbnail and name are shown again.
        /// </summary>
        void RefreshPageName();
    }
}
