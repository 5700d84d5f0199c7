namespace ZenneTro.ResourcesInfoMessage
{
    /// <summary>
    /// A video resource, kept as "&lt;ID&gt;.xg" beside its file in the project's video folder.
    /// </summary>
    public class VideoModel
    {
        public int ID { get; set; }

        public string videoName { get; set; }

        public override string ToString()
        {
            return ID + "  " + videoName;
        }
    }
}
