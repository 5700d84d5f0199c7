using System.Net.Sockets;


namespace HMI.From.FormSub.Emulator.Communication.EmulatorProtocol
{
    /// <summary>
    /// Normal is 0. NoneEndFlag is kept apart from Error.
    /// </summary>
    internal enum FrameState
    {
        Normal,
        NoneEndFlag,
        Error,
        // A new frame, and the steps of the frame parser.
        Empty,
        None,
        protocol,
        ask,
        comand,
        body,
        sum,
        end,
        ReceSuccess,
    }
}
