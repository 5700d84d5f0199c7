using HMI.Conn;
using HMI.DataStructure;
using ZenneTro.ProjectInfo;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// The device link of a download and the kind of device it talks to.
    /// </summary>
    interface IManageEmulator
    {
        IHmiDev GetHmiDev();
        IManageProtocol CreateHmiProtocol(ProjectManage project, HmiDev_Rece_Info receive, object option);
        EmulatorModelType ECommType { get; }
        bool ConstomProjecttoHmi(ProjectManage project, byte[] image);
    }

    class ManageEmulatorNetInternalMeans : IManageEmulator
    {
        private readonly HmiDev hmiDev = new HmiDev();

        public IHmiDev GetHmiDev()
        {
            return this.hmiDev;
        }

        public IManageProtocol CreateHmiProtocol(ProjectManage project, HmiDev_Rece_Info receive, object option)
        {
            this.hmiDev.Receive = receive;
            return this.hmiDev;
        }

        /// <summary>
        /// The device kind on the link: a Soltara is the 七代屏 (LowVersion), a SoltaraThree the 三合一 (MSV3).
        /// </summary>
        public EmulatorModelType ECommType
        {
            get
            {
                return Identity.CurrentCOMDevice == COMDevice.Soltara ? EmulatorModelType.LowVersion :
                       Identity.CurrentCOMDevice == COMDevice.ETP ? EmulatorModelType.MSV2 : EmulatorModelType.MSV3;
            }
        }

        /// <summary>
        /// The image goes to the HMI only over an open link.
        /// </summary>
        public bool ConstomProjecttoHmi(ProjectManage project, byte[] image)
        {
            return this.hmiDev.IsDevOpen();
        }
    }

    /// <summary>
    /// The download's local data model; it holds nothing.
    /// </summary>
    class GetDataModel
    {
    }
}
