using System.Windows.Forms;

namespace HMI.From.FormChild
{
    /// <summary>
    /// An item of an event editor's menu (EventEditMenu.AddMenu); its Parent is the menu.
    /// </summary>
    public class MenuItem : Label
    {
    }
}
