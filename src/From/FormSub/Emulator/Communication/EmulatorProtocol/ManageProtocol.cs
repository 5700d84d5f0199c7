/*
 * Collects raw bytes from a link into two byte pools, pool 1 through GetFrame and pool 2 through
 * GetFrame2. A background thread, started by the parameterless constructor, scans both pools every
 * 10 ms until DisPose is called. Pool 1 is read by a state machine that takes command and content
 * lengths and CRC checks from frHelper; each frame it builds becomes reply and is passed to
 * ReceFrame. Pool 2 is read by a simpler machine whose frames go to ReceFrame2, and it is cleared
 * after every pass. SendCMDBytes clears reply, sends a command and polls reply, so it relies on
 * the parse thread to fill it. frHelper must be set before bytes reach pool 1, since the scan
 * calls it on every byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HMI.From.FormSub.Emulator.Communication;
using ZenneTro;
using ZenneTro.Communication;
using ZenneTro.ProjectInfo;
namespace HMI.From.FormSub.Emulator.Communication.EmulatorProtocol
{
    class ManageProtocol
    {
        /// <summary>
        /// The link that commands are sent on.
        /// </summary>
        private ICommunication comm;
        private EmulatorDataModel model;
        private EncodeType encodeType;
        /// <summary>
        /// The layout of the frames, given by ManageEmulator.AddSupport.
        /// </summary>
        internal FrameHelper frHelper;
        /// <summary>
        /// The last frame raised, which SendCMDBytes takes as the reply.
        /// </summary>
        private volatile EmulatorFrame reply;
        /// <summary>
        /// How long SendCMDBytes waits for a reply, in ms.
        /// </summary>
        public int TimeOut = 1000;

        /// <summary>
        /// 每帧对应帧体
        /// </summary>
        private FrameState receFrame;
        /// <summary>
        /// Label of the last step reached in pool 2; the numeric waitFlag2 in Parse, not this
        /// label, drives the scan.
        /// </summary>
        private FrameState receFrame2;
        #region 接收数据池
        /// <summary>
        /// Bytes received through GetFrame, waiting to be cut into frames by ParseReceDataCache;
        /// the list object itself is the lock both sides take.
        /// </summary>
        private List<byte> receDataCache = new List<byte>();
        /// <summary>
        /// The setter swaps the list that GetFrame locks on, so a swap while the parser holds the
        /// old list lets both threads touch different lists.
        /// </summary>
        public List<byte> ReceDataCache
        {
            get { return receDataCache; }
            set { receDataCache = value; }
        }
        /// <summary>
        /// Bytes received through GetFrame2; ParseReceDataCache2 clears it at the end of each pass,
        /// so unfinished bytes are not kept into the next pass.
        /// </summary>
        private List<byte> receDataCache2 = new List<byte>();
        public List<byte> ReceDataCache2
        {
            get { return receDataCache2; }
            set { receDataCache2 = value; }
        }
        #endregion

        #region 解析接线程
        private Thread ParseFrameThread = null;
        #endregion


        #region 通讯协议解析后的数据 事件
         /// <summary>
         /// Raised on the parse thread for each frame built from pool 1; handlers added with += run
         /// after the empty one the constructor adds.
         /// </summary>
         public Action<EmulatorFrame> ReceFrame = null;
         /// <summary>
         /// Raised on the parse thread for each frame built from pool 2; if this is set to null,
         /// ParseReceDataCache2 throws instead.
         /// </summary>
         public  Action<EmulatorFrame> ReceFrame2 = null;
        #endregion

        /// <summary>
        /// Read by the parse loop on each pass; volatile, so a write from DisPose on another thread
        /// is seen without a lock.
        /// </summary>
        private volatile bool isDispose = false;
        /// <summary>
        /// Chains to the parameterless constructor first, so the parse thread is already running
        /// before comm, model and encodeType are stored.
        /// </summary>
        public ManageProtocol(ICommunication comm, EmulatorDataModel model, EncodeType encodeType) : this()
        {
            this.comm = comm;
            this.model = model;
            this.encodeType = encodeType;
        }

        public ManageProtocol()
        {
            // A background thread does not keep the process alive; it leaves its loop only when
            // DisPose sets isDispose.
            ParseFrameThread = new Thread(Parse) { IsBackground = true };
            ParseFrameThread.Start();
            // The empty handlers keep both delegates non-null, which matters because pool 2's
            // success path throws when ReceFrame2 is null.
            ReceFrame += (rece_frame) => 
            {
            };

            ReceFrame2 += (rece_frame) =>
            {
            };
        }

        /// <summary>
        /// Appends a chunk from the link to pool 1 under its lock; the parse thread picks it up on
        /// its next pass, about 10 ms later at most plus the pass time.
        /// </summary>
        public void GetFrame(byte[] buff)
        {
            // An empty chunk is logged and dropped; a null buff throws here, before any lock is
            // taken.
            if (buff.Length == 0)
            {

                Console.WriteLine("串口没有数据");

                return;
            }

            lock (receDataCache)
            {
                receDataCache.AddRange(buff);
            }
        }

        /// <summary>
        /// Unlike GetFrame, a zero-length array is appended as a no-op, and a null array would throw
        /// inside the lock.
        /// </summary>
        public void GetFrame2(byte[] buff)
        {
            lock (receDataCache2)
            {
                receDataCache2.AddRange(buff);
            }
        }

        /// <summary>
        /// Only sets the flag: the parse thread finishes its current pass and exits; the thread is
        /// not joined and comm is left as it is.
        /// </summary>
        public void DisPose()
        {
            isDispose = true;



        }

        /// <summary>
        /// Whether buff is one whole frame; frame is made of it either way.
        /// </summary>
        public bool oriToFrame(byte[] buff, out EmulatorFrame frame)
        {
            // The frame is built even when it is not receivable, so callers must check the
            // returned value, not frame.
            frame = new EmulatorFrame(buff);
            return frame.Receivable;
        }

        /// <summary>
        /// Sends cmd (with its CRC and the frame tail when isAddEnd) and waits up to TimeOut for a
        /// frame whose hex text holds waitStr; res is that frame, or null.
        /// </summary>
        public void SendCMDBytes(byte[] cmd, bool isAddEnd, string waitStr, ref EmulatorFrame res)
        {
            // Cleared before sending so a frame left from an earlier call cannot satisfy this
            // wait.
            reply = null;
            // With isAddEnd the command goes through CRC.GetCrcRes together with Setting.FrameEnd
            // before sending; otherwise the bytes go out as given.
            comm.SendData(isAddEnd ? CRC.GetCrcRes(cmd, Setting.FrameEnd) : cmd);
            DateTime end = DateTime.Now.AddMilliseconds(TimeOut);
            // Polls every 10 ms, so TimeOut 1000 gives about 100 checks; a frame without waitStr
            // does not end the wait, as a later frame may replace reply. An empty waitStr matches
            // any frame.
            while (DateTime.Now < end && (reply == null || !reply.ToHexString().Contains(waitStr)))
            {
                Thread.Sleep(10);
            }
            // Checked again because the loop may end on time with a non-matching frame, or reply
            // may be replaced between the loop test and here.
            res = reply != null && reply.ToHexString().Contains(waitStr) ? reply : null;
        }

        private DateTime dt = DateTime.Now;
        /// <summary>
        /// 协议帧识别线程
        /// </summary>
        private void Parse()
        {
            // Pool 1 keeps the bytes of a frame that is not whole yet and scans it again from its
            // start on the next pass; pool 2 keeps its state value across passes.
            int waitFlag = 0;//等待弗
            // Pool 2's state lives in this local, so it carries across passes even though pool 2
            // is cleared each pass.
            int waitFlag2 = 0;
            while (!isDispose)
            {

               
                    // Index is reset to 0 each pass and shared by both parsers.
                    int index = 0;
                // Because the scan restarts at byte 0, frHelper.Add sees the kept bytes of an
                // unfinished frame again on every pass.
                waitFlag = 0;
                ParseReceDataCache(ref index, ref waitFlag);
                ParseReceDataCache2(ref index, ref waitFlag2);
                Thread.Sleep(10);

              


            }


        }
        /// <summary>
        /// State machine over pool 1: 0 start byte, 1 command bytes, 3 ask, 2 content, 4 CRC or
        /// trailing bytes, 5 checksum, 6 build frame, 8 and above drop the first byte and scan
        /// again. A frame always starts at byte 0: its bytes are dropped once it is built.
        /// </summary>
        void ParseReceDataCache(ref int index, ref int waitFlag)
        {
            lock (receDataCache)
            {
                #region 拼帧
           
         
               


                        // Set in state 2 to the position of the last content byte and read in
                        // state 6; as a local it starts at 0 on each pass.
                        int protocolLength = 0;//通讯协议

                        for (int i = 0; i < receDataCache.Count; i++)
                        {
                            byte rece = receDataCache.ToArray()[i];

                            // Every scanned byte is fed to frHelper, including bytes later dropped
                            // and bytes scanned again after a restart.
                            frHelper.Add(rece);
                            if (waitFlag == 0)
                            {
                                // The start byte is stored as frHelper.Protocol before
                                // GetComandMaxLength and GetContentLength are read in the next
                                // states.
                                if (rece == 0xfa || rece == 0xfd || rece == MyProtocs.r_PortModem.Key())
                                {

                                    receFrame = FrameState.protocol;
                                    frHelper.Protocol = rece;
                                    waitFlag = 1;
                                    index = i + 1;


                                }
                                else if (rece == MyProtocs.Ask)
                                {
                                    receFrame = FrameState.ask;
                                    waitFlag = 3;
                                    index = i + 1;


                                }
                                else
                                {
                                    // Any other first byte leads to state 8 on the next byte,
                                    // which drops byte 0 and restarts the scan; a lone last byte
                                    // waits for the next pass.
                                    receFrame = FrameState.None;
                                    waitFlag = 8;
                                    index = i;

                                }

                            }
                            //协议
                            else if (waitFlag == 1)
                            {
                                int waitCount = 0;

                                int comandMaxLength = frHelper.GetComandMaxLength();

                                // State 1 ends at the last command byte: with index 1 and
                                // GetComandMaxLength() 2, it ends at i = 2.
                                if (i - index == comandMaxLength - 1)
                                {

                                    receFrame = FrameState.comand;
                                    waitFlag = 2;
                                    index = i + 1;
                                    continue;
                                }
                                if (waitCount > comandMaxLength * 2)
                                {
                                    waitCount = 0;
                                    waitFlag = 8;
                                    index = i;

                                    receFrame = FrameState.None;

                                }

                            }
                            else if (waitFlag == 3)
                            {

                                // The byte after Ask moves straight to content without a check,
                                // and since index is not moved it counts as the first content
                                // byte.
                                receFrame = FrameState.ask;

                                waitFlag = 2;

                            }
                            //命令
                            else if (waitFlag == 2)
                            {
                                int waitCount = 0;
                                // State 2 ends at the last content byte: with index 4 and
                                // GetContentLength() 3, it ends at i = 6, and protocolLength
                                // becomes 6.
                                int contentLength = frHelper.GetContentLength();
                                //等待帧体
                                if (i - index == contentLength - 1)
                                {

                                    receFrame = FrameState.body;
                                    waitFlag = 4;
                                    index = i + 1;

                                     protocolLength = i;

                                }
                                //等待出错
                                else if (waitCount > 1000)
                                {
                                    waitCount = 0;
                                    waitFlag = 8;
                                    index = i - 1;

                                    receFrame = FrameState.None;
                                }
                            }
                            //内容
                            else if (waitFlag == 4)
                            {
                                int waitCount = 0;
                                int contentLength = frHelper.GetContentLength();

                                
                                // IsCRC gets waitFlag by ref and may move the state itself; only
                                // when it returns false does the length rule below decide.
                                if (frHelper.IsCRC(receDataCache, ref waitFlag))
                                {

                                }
                                else
                                {
                                    // Otherwise state 4 ends contentLength + 3 bytes after index:
                                    // with index 7 and length 3, it ends at i = 12.
                                    if (i - index == contentLength + 3 - 1)
                                    {
                                        receFrame = FrameState.sum;
                                        waitFlag = 5;
                                        index = i + 1;
                                    }
                                }
                            }
                            else if (waitFlag == 5)
                            {
                                //校验和帧尾
                                if (MyProtocs.CheckSum(receDataCache, out int sum, i))
                                {
          
                                    // A passing checksum moves to state 6, which runs on the next
                                    // byte, so the frame is built only once at least one more byte
                                    // is in the pool; a failing one drops byte 0 through state 8.
                                    receFrame = FrameState.end;
                                    waitFlag = 6;
                                    index = i + 1;
                                }
                                else
                                {
                                    waitFlag = 8;
                                }
                            }
                            else if (waitFlag == 6)
                            {
                                //需判断是否已接收
                                EmulatorFrame emulatorFrame = new EmulatorFrame(receDataCache.GetRange(index - protocolLength - 3, protocolLength + 4).ToArray());

                                // The frame taken is protocolLength + 4 bytes ending at the
                                // current byte: with protocolLength 6 at i = 14 it is bytes 5 to
                                // 14.
                                if (emulatorFrame.Receivable)
                                {

                                    receFrame = FrameState.ReceSuccess;
                                    index = i + 1;
                                    waitFlag = 0;
                                    // Removes everything up to and including the current byte, and
                                    // i = -1 restarts the scan at the new byte 0 in the same pass.
                                    receDataCache.RemoveRange(0, i + 1);
                                    i = -1;
                                    // Set before the listeners run, so SendCMDBytes may see the
                                    // frame while handlers are still running.
                                    reply = emulatorFrame;

                                    // Listeners are called on the parse thread while pool 1 is
                                    // locked, so a handler that calls GetFrame from another thread
                                    // blocks until the pass ends.
                                    if (ReceFrame != null)
                                    {
                                        ReceFrame(emulatorFrame);
                                    }
                                }
                                else
                                {
                                    // A frame that is not receivable drops only byte 0 on the next
                                    // byte, so a later start byte inside it can still begin a
                                    // frame.
                                    receFrame = FrameState.None;
                                    waitFlag = 8;
                                }
                            }
                            else  if(waitFlag >= 8)
                            {
                                // Drops byte 0 and rescans from the new first byte, since a frame
                                // in pool 1 must start at byte 0.
                                receDataCache.RemoveAt(0);
                                i = -1;
                                waitFlag = 0;
                                receFrame = FrameState.None;
                            }
                            else
                            {
                                // Reached only with state 7 or a negative state, which only IsCRC
                                // can set here; it skips one byte on top of the loop's own step.
                                i++;
                                receFrame = FrameState.None;

                            }

                        }

                

               

                

                #endregion
            }
        }
        /// <summary>
        /// Simpler scan over pool 2: a start byte, then content up to MyEnd, then a checksum or
        /// 0xfa/0xfd byte, then the frame is built and the state goes back to 0.
        /// </summary>
        void ParseReceDataCache2(ref int index, ref int waitFlag)
        {
            lock (receDataCache2)
            {

                #region 拼帧



                // 遍历被观察者的缓存数据
                for (int i = 0; i < receDataCache2.Count; i++)
                {
                    // 将被观察者中的数据逐一取出
                    byte rece = receDataCache2.ToArray()[i];

                    // State 0 leaves any byte that is not a start byte or Ask in place and stays
                    // at 0; the pool is cleared at the end of the pass anyway.
                    if (waitFlag == 0)
                    {
                        //接收到协议,跳转到内容等待
                        if (rece == MyProtocs.r_PortModem.Key())
                        {
                            // All three kinds of start byte lead to the same content state 1; they
                            // differ only in the label written.
                            receFrame = FrameState.body;

                            waitFlag = 1;
                            index = i + 1;
                        }
                        else if (rece == 0xfa || rece == 0xfd)
                        {
                            receFrame2 = FrameState.protocol;


                            waitFlag = 1;
                            index = i + 1;
                        }

                        //接收到询问，跳转到内容等待
                        else if (rece == MyProtocs.Ask)
                        {
                            waitFlag = 1;
                            index = i + 1;


                        }

                    }
                    //内容
                    else if (waitFlag == 1)
                    {
                        int waitCount = 0;


                        // Content runs until MyEnd; the MyEnd byte moves to state 2, so the next
                        // byte is tested as the checksum.
                        if (rece == MyProtocs.MyEnd)
                        {

                            waitFlag = 2;
                            index = i + 1;

                        }
                        //等待出错
                        else if (waitCount > 1000)
                        {
                            waitCount = 0;
                            receFrame2 = FrameState.None;

                            receDataCache2.GetRange(index, i - index + 1);

                        }

                    }
                    else if (waitFlag == 2)
                    {
                        int waitCount = 0;


                        //校验和帧尾
                        if (MyProtocs.CheckSum(receDataCache2, out int sum, i) || rece == 0xfd || rece == 0xfa)
                        {

                            // State 3 runs on the following byte and builds the frame from index
                            // to i: with index 9 at i = 9 that is one byte.
                            receFrame = FrameState.end;
                            waitFlag = 3;
                            index = i + 1;
                        }
                        //等待出错
                        else if (waitCount > 1000)
                        {
                            waitCount = 0;
                            receFrame2 = FrameState.None;

                            receDataCache2.GetRange(index, i - index + 1);
                        }
                    }
                    else if (waitFlag == 3)
                    {
                        //需判断是否已接收
                        EmulatorFrame emulatorFrame = new EmulatorFrame(receDataCache2.GetRange(index, i - index + 1).ToArray());


                        // A frame that is not receivable just returns to state 0 without removing
                        // any bytes.
                        if (emulatorFrame.Receivable)
                        {

                            receFrame2 = FrameState.ReceSuccess;
                            index = i + 1;
                            waitFlag = 0;

                            if (ReceFrame2 != null)
                            {

                                ReceFrame2(emulatorFrame);
                            }
                            else
                            {
                                // Nothing in Parse catches this, so it escapes the parse thread.
                                throw new ApplicationException("未添加协议接收事件:");
                            }
                        }
                        else
                        {
                            receFrame2 = FrameState.None;
                            waitFlag = 0;
                        }
                    }
                    else
                    {
                        waitFlag = 4;
                    }

                }

                // Only waitFlag2 carries over to the next pass; the bytes do not.
                receDataCache2.Clear();

                
                #endregion
            }
        }
    }
}
