/*
 * Reassembles frames from byte chunks passed to AddData. Bytes build up in a cache, and Parse
 * walks through it as a state machine: address, function code, sequence, data length, data and
 * CRC, filling one FrameEntity. If the cache runs out partway through a frame, parsing stops and
 * resumes when the next chunk arrives. A completed frame is handed to ReceFrame and its bytes are
 * removed from the cache.
 */
using System;
using System.Collections.Generic;

namespace HMI.From.FormSub.FileComDownLoad.SerialMessage.Frame
{
    class ManageProtocal
    {
        /// <summary>
        /// The frame being filled; it is created when an address header matches, and that same
        /// instance is passed to ReceFrame.
        /// </summary>
        FrameEntity recEntity = null;
        /// <summary>
        /// 缓存待解析的数据
        /// </summary>
        private List<byte> receDataCache = new List<byte>();
        /// <summary>
        /// The field expected next; each Read method moves it on to the following field once it has
        /// consumed its bytes.
        /// </summary>
        private ParseState state = ParseState.Addr;
        public Action<FrameEntity> ReceFrame;//receive data
        private object ParseFrameThread;
        private bool acquiredLock;
        private object obj;
        private int index;

        public ManageProtocal()
        {
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        public void AddData(byte[] buff)
        {
            // New bytes join any unfinished frame left by earlier chunks, then the whole cache is
            // scanned again.
            receDataCache.AddRange(buff);

            Parse();
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        void Parse()
        {
            //上锁
            bool acquiredLock = false;
            object obj = new object();

            try
            {
                if (!acquiredLock)
                    acquiredLock = true;
                else
                    return;

                int index = 0;
                // A frame that the last chunk left unfinished is read again from its first byte.
                state = ParseState.Addr;

                // Each pass reads one field, and a field short of bytes returns to wait for more
                // data. Index counts the current frame's bytes from the front of the cache.
                while (receDataCache.Count > 0 && index < receDataCache.Count)
                {
                    switch (state)
                    {
                        case ParseState.Addr:
                            //读取命令
                            if (!HasBytes(index, 3))
                                return;
                            ReadAddr(ref index);
                            break;
                        case ParseState.Func:
                            //读取功能码
                            if (!HasBytes(index, 1))
                                return;
                            ReadFunc(ref index);
                            break;
                        case ParseState.Seq:
                            //读取序号
                            if (!HasBytes(index, 2))
                                return;
                            ReadSeq(ref index);
                            break;
                        case ParseState.DataLen:
                            //读取数据长度
                            if (!HasBytes(index, 2))
                                return;
                            ReadDataLen(ref index);
                            break;
                        case ParseState.Data:
                            //读取数据内容
                            ReadData(ref index);
                            // ReadData leaves the state at Data when the payload is incomplete, so
                            // returning here waits for more bytes instead of looping forever.
                            if (state == ParseState.Data)
                                return;
                            break;
                        case ParseState.Crc:
                            //读取Crc
                            if (!HasBytes(index, 2))
                                return;
                            ReadCrc(ref index);
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// 读取命令高字节
        /// </summary>
        void ReadAddr(ref int index)
        {
            state = ParseState.Addr;
            // A frame starts with the master then slave address bytes; on a mismatch the front
            // byte is dropped and the search restarts at index 0, skipping stray bytes one at a
            // time.
            if (receDataCache[index] == MessageCMD.FrameMasterAddr && receDataCache[index + 1] == MessageCMD.FrameSlaveAddr)
            {
                recEntity = new FrameEntity();
                recEntity.MasterAddr = receDataCache[index];
                // Built from the second and third header bytes: with 2 and 5 it is 3*2+5 = 11.
                recEntity.ActionNum = 3 * receDataCache[index + 1] + receDataCache[index + 2];

                index += 3;
                state = ParseState.Func;
            }
            else
            {
                receDataCache.RemoveAt(0);
                index = 0;
            }
        }

        /// <summary>
        /// 读取功能码
        /// </summary>
        void ReadFunc(ref int index)
        {
            state = ParseState.Func;
            recEntity.FuncCode = receDataCache[index];
            index += 1;

            state = ParseState.Seq;
        }

        /// <summary>
        /// 读取序号 高低字节
        /// </summary>
        void ReadSeq(ref int index)
        {
            state = ParseState.Seq;
            // Big-endian: bytes 0x01, 0x02 give 258.
            recEntity.Sequence = receDataCache[index] * 256 + receDataCache[index + 1];
            index += 2;

            state = ParseState.DataLen;
        }

        /// <summary>
        /// 读取数据长度 高低字节
        /// </summary>
        void ReadDataLen(ref int index)
        {
            state = ParseState.DataLen;
            // Big-endian payload length: 0x00, 0x04 means four data bytes, making the whole frame
            // 3+1+2+2+4+2 = 14 bytes.
            recEntity.DataLen = receDataCache[index] * 256 + receDataCache[index + 1];
            index += 2;

            state = ParseState.Data;
        }


        /// <summary>
        /// 读取数据
        /// </summary>
        void ReadData(ref int index)
        {
            state = ParseState.Data;

            // The whole payload must be in the cache; otherwise nothing is consumed and the state
            // stays Data.
            if (receDataCache.Count < index + recEntity.DataLen)
                return;

            recEntity.Data = receDataCache.GetRange(index, recEntity.DataLen).ToArray();
            index += recEntity.DataLen;
            state = ParseState.Crc;
        }
        /// <summary>
        /// 读取CRC
        /// </summary>
        void ReadCrc(ref int index)
        {
            state = ParseState.Crc;
            recEntity.Crc = receDataCache[index] * 256 + receDataCache[index + 1];
            index += 2;

            //接收成功
            if (ReceFrame != null)
                ReceFrame(recEntity);

            state = ParseState.Addr;
            // Only this frame's bytes leave the cache; the next frame's are read from the front.
            receDataCache.RemoveRange(0, index);
            index = 0;
        }

        public void Clear()
        {
            // Only the buffered bytes go; Parse resets the state on its next call.
            receDataCache.Clear();
        }

        private bool HasBytes(int index, int count)
        {
            // True when at least count bytes remain from index onward; 5 cached bytes with index 3
            // allow a 2-byte field.
            return index >= 0 && receDataCache.Count - index >= count;
        }

        enum ParseState
        {
            Addr,//会话地址
            Func,//功能码
            Seq,//序号
            DataLen,//数据长度
            Data,//数据
            Crc//CRC
        }
    }
}
