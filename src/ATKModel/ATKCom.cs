using System.IO.Ports;

namespace HMI.ATKModel
{
    /// <summary>
    /// The serial ports of this machine.
    /// </summary>
    public static class ATKCom
    {
        /// <summary>
        /// The port names, or null when the system cannot list them.
        /// </summary>
        public static string[] GetComPortNames()
        {
            try
            {
                return SerialPort.GetPortNames();
            }
            catch
            {
                return null;
            }
        }
    }
}
