using HMI.DataStructure;

namespace HMI.Conn
{
    /// <summary>
    /// The kind of device on the serial link.
    /// </summary>
    public static class Identity
    {
        public static COMDevice CurrentCOMDevice;
    }
}
