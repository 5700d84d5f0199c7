using System.Collections.Generic;
using System.Linq;
using FabulaTech.VSPC;

namespace HMI.From.FormSub.Emulator.Communication
{
    /// <summary>
    /// The virtual serial port links that the emulator offers to the host program.
    /// </summary>
    static class VSPCCom
    {
        private static readonly FTVSPCControl control = new FTVSPCControl();
        private static string selected;

        public static List<string> GetLinkNameList()
        {
            return control.GetPorts().Select(p => p.LongPortName).ToList();
        }

        /// <summary>
        /// Makes the link name; a pty takes any of the baud rates, so they do not change it.
        /// </summary>
        public static bool CreateVspd(string name, uint[] baudRates)
        {
            if (!control.CreatePort(name))
            {
                return false;
            }
            selected = name;
            return true;
        }

        public static bool DeleteVSPD(string name)
        {
            return control.DeletePort(name);
        }

        /// <summary>
        /// Deletes every link; true when there was one.
        /// </summary>
        public static bool VspdExit()
        {
            List<string> names = GetLinkNameList();
            names.ForEach(n => control.DeletePort(n));
            return names.Count > 0;
        }

        /// <summary>
        /// The index of the link made last in the list.
        /// </summary>
        public static int SelectVSPCCod()
        {
            return GetLinkNameList().IndexOf(selected);
        }
    }
}
