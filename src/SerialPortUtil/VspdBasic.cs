/*
 * Defines a class whose Create method takes an FTVSPCControl and a name, and whose private
 * handlers take serial port settings such as baud rate, data bits, parity and stop bits; none of
 * these methods reads or writes the ftvspcPort field.
 */
using FabulaTech.VSPC;
using System.IO.Ports;

namespace HMI.SerialPortUtil
{
    /// <summary>
    /// 初号机基本数据构造
    /// </summary>
    class VspdBasic
    {
        /// <summary>
        /// 模拟信号灯塔的按照Id生成的物理串口对象
        /// </summary>
        private object ftvspcPort;

        /// <summary>
        /// 创建虚拟串口
        /// </summary>
        /// <param name="fTVSPC"></param>
        /// <param name="name"></param>
        public void Create(FTVSPCControl fTVSPC,string name)
        {

        }

        #region 虚拟串口基本信息构造

        private void ftvspcPort_OnOpen(uint pid, string Path)
        {

        }

        private void ftvspcPort_OnClose()
        {
        }

        /// <summary>
        /// The baud rate arrives as an unsigned value, so it can never be negative.
        /// </summary>
        private void ftvspcPort_OnBaudRate(uint Value)
        {

        }

        /// <summary>
        /// Data bits, parity and stop bits each arrive as a library enum rather than a raw number.
        /// </summary>
        private void ftvspcPort_OnDataBits(FTVSPCDataBits Value)
        {

        }

        private void ftvspcPort_OnParity(FTVSPCParity Value)
        {

        }

        private void ftvspcPort_OnStopBits(FTVSPCStopBits Value)
        {

        }

        private void ftvspcPort_OnRxChar()
        {

        }

        //serialport 发送串口数据回调通知serialport端
        private void ftvspcSendData(byte[] buffer)
        {

        }
        #endregion
    }
}
