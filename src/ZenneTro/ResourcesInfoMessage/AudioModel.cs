namespace ZenneTro.ResourcesInfoMessage
{
    /// <summary>
    /// An audio resource of the project: its file, copied into the project's Audio folder.
    /// </summary>
    public class AudioModel
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string AudioPath { get; set; }

        /// <summary>
        /// The icon in MainFrom.MyImageList2 that the audio list shows.
        /// </summary>
        public int index { get; set; }

        /// <summary>
        /// What the audio list shows before the name.
        /// </summary>
        public string ImageAudioNameToShow { get; set; }
    }
}
