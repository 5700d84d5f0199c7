
/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace HMI.From.FormSub.Emulator
{
    internal class ParseEmulator
    {
    }
}
