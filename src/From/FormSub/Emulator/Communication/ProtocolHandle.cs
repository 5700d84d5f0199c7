using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// Acts on a frame from the device that came while a command waited and was not its reply.
    /// </summary>
    static class ProtocolHandle
    {
        /// <summary>
        /// The emulator answers no such frame; it is kept as handled.
        /// </summary>
        public static void Handle(EmulatorFrame frame)
        {
            frame.FrameState = FrameState.Normal;
        }
    }
}
