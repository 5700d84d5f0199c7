namespace AIO
{
    // The numbers of the device's serial protocol, each distinct where the code compares them;
    // stubs/HmiDevice/hmi_device.py answers with the same ones.

    /// <summary>
    /// Frame tags, addresses, retries and block sizes of the serial link.
    /// </summary>
    static class UartCommTypeDef
    {
        public const byte UART_TAG_LEADER = 0xAA;
        public const byte UART_TAG_TAIL = 0x55;
        public const byte UART_PROTOCAL_ADDR_BROAD = 0xFF;
        public const byte EM_UART_FUNC_CMD = 0x01;
        public const int DEV_LINK_NUMBER = 3;
        public const int DEV_CMD_DELAY_TIME = 10;
        public const int DEV_STREAM_BLOCK_SIZE_TOTAL = 1024;
        public const int DEV_STREAM_COUNT_TOTAL = 4;
        public const int DEV_STREAM_BLOCK_SIZE_PART = 256;
        public const int HMI_BAUD_115200 = 115200;
    }

    /// <summary>
    /// The function bytes of a frame.
    /// </summary>
    static class EmControlEventDef
    {
        public const byte EM_CONTROL_UART_COM = 0x30;
        public const byte EM_CONTROL_UART_SET_BUS_BAUD = 0x31;
    }

    /// <summary>
    /// Commands and answers carried in a frame's data.
    /// </summary>
    static class EmControlDataDef
    {
        public const byte EM_TRUE = 0x01;
        public const byte EM_HMI_FIRMWARE_ID_HOST = 0x02;
        public const byte EM_COM_DATA_SET_HOST_TO_SOLTARA_MY = 0x03;
        public const byte EM_COM_DATA_APP_UPDATE = 0x40;
        public const byte EM_COM_DATA_APP_UPDATE_START = 0x41;
        public const byte EM_COM_DATA_APP_UPDATE_END = 0x42;
        public const byte EM_COM_CHILE_CMD_UPDATE = 0x43;
        public const byte EM_COM_DATA_SET_APP_TYPE_ID = 0x44;
        public const byte EM_COM_HOST_SET_MC_APP_INFO = 0x45;
        public const byte EM_COM_DATA_MC_TO_HOST_APP_INFO = 0x46;
        public const byte EM_COM_HOST_INIT_MC = 0x47;
        public const byte EM_HOST_APP_UPDATE_OK = 0x48;
        public const byte EM_SYS_EVENT_HEAD_INFO_REQ = 0x49;
        public const byte EM_MC_APP_TO_HOST_HEAD_INFO = 0x4A;
        public const byte EM_COM_CHILE_CMD_UPDATE_INIT = 0x4B;
        public const byte EM_COM_HOST_INIT_MC_CHILD = 0x4C;
        public const byte EM_SYS_EVENT_FM_HEAD_INFO_REQ = 0x37;

        public enum EM_BUS_BAUD_BRAUD_ENM
        {
            EM_BUS_BAUD_115200 = 0x0A,
            EM_BUS_BAUD_460800 = 0x0B
        }
    }

    static class EmControlLEVELCommonValueDef
    {
        public const byte EM_SYS_EVENT_FIRMWARE_TYPE_REQ = 0x50;
        public const byte EM_SYS_EVENT_FIRMWARE_TYPE_ACK = 0x51;
    }

    /// <summary>
    /// How the device's firmware was built; a device in either mode takes no download.
    /// </summary>
    static class EmFwCOMPILETimeDef
    {
        public const byte EM_FW_COMPILED_TIME_MODE_MASTER = 0x60;
        public const byte EM_FW_COMPILED_TIME_MODE_TEST = 0x61;
    }

    static class EmAppIMAGETYPE
    {
        public const byte EM_APP_IMAGE_APP = 0x02;
        public const byte EM_APP_IMAGE_APP2 = 0x03;
    }
}
