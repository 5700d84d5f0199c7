using System.Windows.Forms;
using HMI;
using Newtonsoft.Json;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro.ResourcesInfoMessage;

namespace ZenneTro
{
    /// <summary>
    /// The project's device: its kind and the range of its resource IDs, with the window that
    /// edits it.
    /// </summary>
    public class HmiEquipment
    {
        /// <summary>
        /// The icons of the audio list's rows, in row order.
        /// </summary>
        public static ImageList imageFilesMallList = new ImageList();

        public VariableSets.HmiType hmiType { get; set; }

        public int ImageIDStart { get; set; } = 1;

        public int ImageIDEnd { get; set; } = 255;

        [JsonIgnore]
        public DockPanel DPanel { get; set; }

        [JsonIgnore]
        public MainFrom mainForm { get; set; }
    }
}
