using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZenneTro.ATKDemoManage
{
    /// <summary>
    /// factory is 0, so a default or unset value reads as factory.
    /// </summary>
    public enum DemoType
    {
        factory,
        control,
    }
}
