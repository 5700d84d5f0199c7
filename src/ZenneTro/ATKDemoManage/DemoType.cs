using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZenneTro.ATKDemoManage
{
    /// <summary>
    /// Factory is 0, so a default or unset value reads as Factory.
    /// </summary>
    public enum DemoType
    {
        Factory,
        User,
        Comparison,
    }
}
