namespace HMI.Module
{
    /// <summary>
    /// The project tree's choice: the picture library that the library panel shows.
    /// </summary>
    public static class ProTree
    {
        public static string SelectLib { get; set; } = "CommonPic";
    }
}
