namespace ZenneTro.ProjectInfo
{
    /// <summary>
    /// The text encoding of the device, in the order of the emulator's encoding list.
    /// </summary>
    public enum EncodeType
    {
        Chinese,
        UTF8,
        ASCII
    }
}
