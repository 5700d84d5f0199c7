using System;
using HMI.Protocol;

namespace ZenneTro.ZenneTroAttr
{
    public static class ControlAttrFunction
    {
        /// <summary>
        /// The class of a widget type's attributes; all types share one.
        /// </summary>
        public static Type GetAttrType(ControlType type)
        {
            return typeof(ControlAttrTip);
        }
    }
}
