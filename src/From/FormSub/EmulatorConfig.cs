using HMI.Node.UserLib;
using System;

namespace HMI.From.FormSub
{
    /// <summary>
    /// Holds one send setting per slot in Models; Index picks the slot that every getter and setter
    /// below reads or writes.
    /// </summary>
    public class EmulatorConfig
    {
        private int index = 0;
        private EmulatorConfigDataModel[] models;

        /// <summary>
        /// DataModel集合
        /// </summary>
        public EmulatorConfigDataModel[] Models { get => models; set => models = value; }
        public int Index { get => index; set => index = value; }

        /// <summary>
        /// Models must be set and Index must be within its bounds, or the array access throws.
        /// </summary>
        public string GetStrData()
        {
            return models[index].StrData1;
        }
        public bool GetIsHex()
        {
            return models[index].IsHex;
        }


        public void SetStrData(string str)
        {
            models[index].StrData1 = str;
        }

        public void SetIsHex(bool b)
        {
            models[index].IsHex = b;
        }
    }
}
