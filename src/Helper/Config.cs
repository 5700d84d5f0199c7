namespace HMI.Helper
{
    /// <summary>
    /// The program's start-up options.
    /// </summary>
    public class Config
    {
        public ConfigParm ConfigParm { get; } = new ConfigParm();
    }

    public class ConfigParm
    {
        /// <summary>
        /// Shows the file menu again after a new project is made.
        /// </summary>
        public bool ShowViewOnStartup { get; set; }
    }
}
