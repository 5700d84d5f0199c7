namespace HMI.MyControl
{
    public static class PublicData
    {
        /// <summary>
        /// The local picture folder, which the tiles know as KingPicSize.PicResourcesPath.
        /// </summary>
        public static string Path_LocalPictures
        {
            get { return KingPicSize.PicResourcesPath; }
        }
    }
}
