/*
 * Holds one serial frame and converts it to and from bytes. On the wire a frame is a leader byte,
 * a two-byte length, address, function, sequence, a two-byte data length, the data, a two-byte CRC
 * and a tail byte, with multi-byte fields high byte first. ConvertFrameEntityToBytes builds that
 * layout and adds the CRC; ConvertByteToFrameEntity reads the fields back after checking the
 * buffer's length.
 */
using System;
using AIO;
using ZenneTro;

namespace HMI.From.FormSub.FileComDownLoad.SerialMessage
{
    class FrameEntity
    {
        private byte addr;	//1
        private byte func;	//2
        private byte seq;	//3
        private ushort data_len;	//4
        private Object data;	//5*n
        private ushort crc16;	//6+7
        public byte Addr
        {
            get { return addr; }
            set { addr = value; }
        }
        public byte Func
        {
            get { return func; }
            set { func = value; }
        }
        public byte Seq
        {
            get { return seq; }
            set { seq = value; }
        }
        public ushort Data_len
        {
            get { return data_len; }
            set { data_len = value; }
        }
        public byte[] Data
        {
            get { return data as byte[]; }
            set { data = value; }
        }
        public ushort Crc16
        {
            get { return crc16; }
            set { crc16 = value; }
        }

        // The names ManageProtocal gives the same fields.
        public byte MasterAddr
        {
            get { return addr; }
            set { addr = value; }
        }
        public byte FuncCode
        {
            get { return func; }
            set { func = value; }
        }
        /// <summary>
        /// Sequence, DataLen and Crc take int and cast to the narrower field, so out-of-range
        /// values wrap: Sequence = 257 stores 1.
        /// </summary>
        public int Sequence
        {
            get { return seq; }
            set { seq = (byte)value; }
        }
        public int DataLen
        {
            get { return data_len; }
            set { data_len = (ushort)value; }
        }
        public int Crc
        {
            get { return crc16; }
            set { crc16 = (ushort)value; }
        }
        public int ActionNum { get; set; }
        public int FrameLength //整帧大小
        {
            get
            {
                // The index of the first CRC byte: eight header bytes plus the data. Four data
                // bytes give 12, and the whole frame then takes 15 bytes with CRC and tail.
                return 7 + this.Data_len + 1 /*前面的功能码不计算*/;
            }
        }

        //将帧里面的内容转换为字节数组
        public byte[] ConvertFrameEntityToBytes()
        {

            ushort crc;

            int i = 8;
            byte[] buff = new byte[FrameLength + 3];

            // Data must hold at least Data_len bytes.
            if (this.Data_len > 0)
            {

                for (int j = 0; j < this.Data_len; j++)
                {
                    buff[i++] = this.Data[j];
                }
            }
            buff[0] = UartCommTypeDef.UART_TAG_LEADER; //帧头
            // The length field is FrameLength - 4, which counts from the address to the end of the
            // data. With 4 data bytes it is 8.
            buff[1] = (byte)(((this.FrameLength - 4) >> 8) & 0xff);   //len高
            buff[2] = (byte)((this.FrameLength - 4) & 0xff);           //len低
            buff[3] = this.addr;  //dev addr

            buff[4] = this.func;                                        //func
            buff[5] = this.Seq;                                           //seq
            buff[6] = (byte)((this.Data_len >> 8) & 0xff);                //数据项长度H
            buff[7] = (byte)(this.Data_len & 0xff);                       //数据项长度L
            // CRC16_2 gets the buffer and FrameLength; its result is written high byte first right
            // after the data, followed by the tail.
            crc = CRC.CRC16_2(buff, FrameLength);  //crc校验码
            buff[FrameLength] = (byte)((crc >> 8) & 0xff);
            buff[FrameLength + 1] = (byte)(crc & 0xff);
            buff[FrameLength + 2] = UartCommTypeDef.UART_TAG_TAIL;  //帧尾
            return buff;
        }
        //将字节数组的值转化为帧集合
        public void ConvertByteToFrameEntity(byte[] rData)
        {

            int i;

            // The minimum of 10 is the eight header bytes plus the CRC; the tail is not required.
            // A frame declaring 4 data bytes needs at least 14 bytes.
            if (rData == null || rData.Length < 10)
                throw new ArgumentException("Frame is shorter than the minimum frame size.", "rData");
            int dataLength = (rData[6] << 8) + rData[7];
            if (rData.Length < 10 + dataLength)
                throw new ArgumentException("Frame data length exceeds the received bytes.", "rData");

            this.addr = rData[3];
            this.func = rData[4];
            this.seq = rData[5];
            this.data_len = (ushort)((rData[6] << 8) + rData[7]);
            // With a zero data length the data field keeps its earlier value, which is null on a
            // new frame.
            if (this.data_len > 0)
            {
                byte[] data = new byte[data_len];
                for (i = 0; i < data_len; i++)
                {
                    data[i] = rData[8 + i];
                }
                this.data = data;
            }
            // The CRC is stored as received, high byte first, and is not compared with the data
            // here.
            this.crc16 = (ushort)((rData[8 + this.data_len] << 8) + rData[9 + this.data_len]);    //crc校验码

        }
    }
}
