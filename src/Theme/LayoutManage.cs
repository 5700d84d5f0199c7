using WeifenLuo.WinFormsUI.Docking;

namespace HMI.Theme
{
    /// <summary>
    /// An empty class; it only imports the docking namespace.
    /// </summary>
    class LayoutManage
    { }
}
