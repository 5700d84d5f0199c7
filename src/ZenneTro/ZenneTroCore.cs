namespace ZenneTro
{
    /// <summary>
    /// The state of the page runtime that the designer's pages show.
    /// </summary>
    public class ZenneTroCore
    {
        public bool RunStatus { get; set; }

        /// <summary>
        /// An object of the attribute class for the widget of that layer and name.
        /// </summary>
        public object Create(System.Type attrType, int layer, string name)
        {
            return System.Activator.CreateInstance(attrType, layer, name);
        }
    }
}
