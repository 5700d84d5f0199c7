/*
 * A rectangle as four edge coordinates, not position plus size.
 */
using System.Windows.Forms;

namespace HMI.Utils
{
    public struct RECT
    {
        /// <summary>
        /// Fields keep this order, four 32-bit ints.
        /// </summary>
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
