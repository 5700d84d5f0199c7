// Stand-in for the native FabulaTech virtual serial port driver API that VirtualEmulator calls.
// Nothing in the program creates VirtualEmulator, so nothing reaches these: they open no port.
namespace FabulaTech.VSP
{
    public static class VspDriverApi
    {
        public static void usart1_init()
        {
        }

        public static void usart2_init()
        {
        }

        public static int COMWRITE(int handle, byte[] buffer, uint length, int flags)
        {
            return 0;
        }
    }
}
