/*
 * The constructor does nothing, and the class holds no fields or other members.
 */
using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    public class WindowCaptureHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WindowCaptureHelper()
        {
            return;
        }
    }
}
