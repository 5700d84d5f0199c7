namespace HMI.MyControl
{
    public static class KingPicSize
    {
        /// <summary>
        /// The folder that picture paths are relative to; the project's pictures hold full paths.
        /// </summary>
        public static string PicResourcesPath = "";
    }
}
