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
        [SysDisplayName(SC.control_Text)]
        public DrawObj text { get; set; } = new DrawObj();
    }

    /// <summary>
    /// A property's display name: the text of its key in the current language's table, read each
    /// time the grid asks for it.
    /// </summary>
    public class SysDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly SC key;

        public SysDisplayNameAttribute(SC key)
        {
            this.key = key;
        }

        public override string DisplayName
        {
            get { return SysResource.GetString(key); }
        }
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
