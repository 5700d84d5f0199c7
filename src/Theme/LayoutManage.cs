using WeifenLuo.WinFormsUI.Docking;

namespace HMI.Theme
{
    /// <summary>
    /// This class has no members yet and only imports the docking namespace.
    /// </summary>
    class LayoutManage
    { }
}
