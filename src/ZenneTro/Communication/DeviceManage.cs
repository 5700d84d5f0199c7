namespace ZenneTro.Communication
{
    /// <summary>
    /// The serial port of the device that the emulator connects to.
    /// </summary>
    public static class DeviceManage
    {
        public static DeviceModel _Model = new DeviceModel();

        public class DeviceModel
        {
            public string PortName { get; set; }

            public int BaudRate { get; set; }
        }
    }
}
