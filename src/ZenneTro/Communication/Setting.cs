namespace ZenneTro.Communication
{
    /// <summary>
    /// Settings of the device protocol.
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// The tail that ends every frame.
        /// </summary>
        public static byte[] FrameEnd = { 0xFF, 0xFF };
    }
}
