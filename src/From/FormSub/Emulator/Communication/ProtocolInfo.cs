/*
 * Declares an empty protocol-information class that has only a default constructor.
 */
using ZenneTro;
using ZenneTro.Communication;


namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// 协议信息类
    /// </summary>
    class ProtocolInfo
    {
        public ProtocolInfo()
        {

        }
    }
}
