using System.ComponentModel;

namespace ZenneTro.ProjectInfo
{
    /// <summary>
    /// The project's function settings, which the system settings panel edits.
    /// </summary>
    public class FunctionSet
    {
        /// <summary>
        /// The text the device shows.
        /// </summary>
        [DisplayName(nameof(SC.control_Text))]
        public DrawObj text { get; set; } = new DrawObj();
    }

    /// <summary>
    /// The project's folder.
    /// </summary>
    public class ProjectDir_Property
    {
        public ProjectDir_Property(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; }
    }
}
