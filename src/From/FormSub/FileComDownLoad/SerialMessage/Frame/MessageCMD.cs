/*
 * Holds the two header address bytes that ManageProtocal matches at frame start.
 */
namespace HMI.From.FormSub.FileComDownLoad.SerialMessage.Frame
{
    class MessageCMD
    {
        public MessageCMD()
        {
        }

        public static byte FrameMasterAddr ;
        public static byte FrameSlaveAddr ;
    }
}
