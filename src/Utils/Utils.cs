/*
 * Utils has only a constructor, which does nothing; instances carry no state.
 */
using System.Windows.Forms;

using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    class Utils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Utils()
        {
            return;
        }
    }
}
