namespace HMI.DataStructure
{
    /// <summary>
    /// Kinds of device on the serial link.
    /// </summary>
    public enum COMDevice
    {
        SoltaraThree,
        ETP,
        Soltara
    }
}
