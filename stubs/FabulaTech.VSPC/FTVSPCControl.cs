// Stand-in for FabulaTech's Virtual Serial Port Control (see FTVSPCPort.cs): the driver's list of
// virtual ports, each a pty pair that lives as long as this program.
using System.Collections.Generic;
using System.Linq;

namespace FabulaTech.VSPC
{
    public class FTVSPCControl
    {
        private static readonly List<FTVSPCPort> Ports = new List<FTVSPCPort>();

        public List<FTVSPCPort> GetPorts()
        {
            lock (Ports)
            {
                return Ports.ToList();
            }
        }

        internal static FTVSPCPort Find(string name)
        {
            lock (Ports)
            {
                return Ports.Find(p => p.LongPortName == name);
            }
        }

        /// <summary>
        /// Makes the port name (a path), replacing a port of that name.
        /// </summary>
        public bool CreatePort(string name)
        {
            DeletePort(name);
            FTVSPCPort port = FTVSPCPort.CreateLink(name);
            if (port == null)
            {
                return false;
            }
            lock (Ports)
            {
                Ports.Add(port);
            }
            return true;
        }

        public bool DeletePort(string name)
        {
            FTVSPCPort port = Find(name);
            if (port == null)
            {
                return false;
            }
            lock (Ports)
            {
                Ports.Remove(port);
            }
            port.DeleteLink();
            return true;
        }

        /// <summary>
        /// The driver keeps its ports across restarts; a pty pair ends with this program, so there
        /// is nothing to keep.
        /// </summary>
        public void Save()
        {
        }
    }
}
