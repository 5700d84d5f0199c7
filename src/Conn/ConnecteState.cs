namespace HMI.Conn
{
    /// <summary>
    /// Whether the designer is connected to a device.
    /// </summary>
    public class ConnecteState
    {
        private static readonly ConnecteState instance = new ConnecteState();

        public static ConnecteState GetInstance()
        {
            return instance;
        }

        public bool ConnectOk { get; set; }
    }
}
