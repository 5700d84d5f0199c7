namespace ZenneTro
{
    /// <summary>
    /// The state of the page runtime that the designer's pages show.
    /// </summary>
    public class ZenneTroCore
    {
        public bool RunStatus { get; set; }
    }
}
