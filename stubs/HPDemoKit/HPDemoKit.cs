// Stand-in for the driver of the HP demo kit, a board with an FPGA that the designer drives over its own
// link. The kit is not here: Start enables the link and finds no kit, and the FPGA firmware download
// refuses without one. Closing the link is LinkEnabel = false.
using System;
using System.IO;

namespace HP.DemoKit
{
    public class HPDemoKit
    {
        public HPDemoKit()
        {
            FpgaFware = new FpgaFware(this);
        }

        public bool LinkEnabel { get; set; }

        public FpgaFware FpgaFware { get; }

        public void Start()
        {
            LinkEnabel = true;
            throw new IOException("No demo kit connected");
        }
    }

    public class FpgaFware
    {
        private readonly HPDemoKit kit;

        public FpgaFware(HPDemoKit kit)
        {
            this.kit = kit;
        }

        public void DownLoadStart()
        {
            if (!kit.LinkEnabel)
            {
                throw new InvalidOperationException("The demo kit link is closed");
            }
            throw new IOException("No demo kit connected");
        }
    }
}
