/*
 * Nine load kinds, numbered 0 to 8 in declaration order, from Var to Error.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using HMI.OtherFunction.AppConfigInfo;
using WeifenLuo.WinFormsUI.Docking;
using ZenneTro.ATKDemoManage;

namespace HMI.From.FormChild
{
    internal enum LoadBlocklyType
    {
        Var,
        API,
        Assign,
        Operation,
        Logic,
        PublicControl,
        SysPar,
        Array,
        /// <summary>
        /// Error is 8, the last value; members inserted earlier shift it.
        /// </summary>
        Error
    }
}
