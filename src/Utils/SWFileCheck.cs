using System.Runtime.CompilerServices;

namespace HMI.Utils
{
    /// <summary>
    /// Holds the paths of the firmware, resource and library files the application expects, and the
    /// check over them.
    /// </summary>
    public class SWFileCheck
    {
        public const string FwFileBin_1 = @"";
        public const string FwFileVer_1 = @"";
        public const string ResourceFile = @"";
        public const string XZEditDLL = @"";

        public const string DockVs2015 = @"";
        public const string DockVs2013 = @"";
        public const string Dock = @"";
        /// <summary>
        /// Always returns true and reads none of the path constants above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckFile()
        {
            return true;
        }
    }
}
