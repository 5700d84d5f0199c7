namespace ZenneTro.ProjectInfo
{
    /// <summary>
    /// Baud rates of the serial download, in bits per second.
    /// </summary>
    public enum UartBaud
    {
        BAUD_115200 = 115200,
        BAUD_460800 = 460800
    }

    /// <summary>
    /// The device application the project is made for.
    /// </summary>
    public class EdgeInfo
    {
        public double Version { get; set; }
    }
}
