using HMI.From.FormSub.Emulator.Communication.EmulatorProtocol;

namespace HMI.From.FormSub
{
    /// <summary>
    /// What the emulator window hands to its own UI thread: a debug text, a received frame, the
    /// refresh of the latest data.
    /// </summary>
    public delegate void OutDebugInfoDelegate(string info);

    internal delegate void OutPutEmulatorFrame(EmulatorFrame frame);

    public delegate void EmulatorDataAtLastDelegete();
}
