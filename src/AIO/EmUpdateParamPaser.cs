using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using ZenneTro.ProjectInfo;

namespace AIO
{
    /// <summary>
    /// Head of the project image: its size and how many sections it has.
    /// </summary>
    public class EM_COM_HEAD_PARAM_PARSER
    {
        public uint HMI_Image_Size;
        public uint HMI_Image_Section_Count;
    }

    /// <summary>
    /// Head of the firmware update: which firmware and the size of the image for it.
    /// </summary>
    public class EM_COM_CHILD_UPDATE_HEAD_PARAM_PARSER
    {
        public byte FW_ID;
        public uint FW_Image_Size;
    }

    static class EmUpdateParamPaser
    {
        public static EM_COM_CHILD_UPDATE_HEAD_PARAM_PARSER GetMcInitInfo(ref ProjectManage appFW)
        {
            return new EM_COM_CHILD_UPDATE_HEAD_PARAM_PARSER
            {
                FW_ID = EmControlDataDef.EM_HMI_FIRMWARE_ID_HOST,
                FW_Image_Size = (uint)new FileInfo(appFW.DataForProduced).Length
            };
        }

        public static EM_COM_HEAD_PARAM_PARSER GetMcHeadInfo(EM_COM_HEAD_PARAM_PARSER head)
        {
            return head;
        }
    }

    class DL_UpdateFwHeadInfo
    {
        public EM_COM_CHILD_UPDATE_HEAD_PARAM_PARSER Head;

        public DL_UpdateFwHeadInfo(EM_COM_CHILD_UPDATE_HEAD_PARAM_PARSER head)
        {
            this.Head = head;
        }
    }

    class DL_InfoProjectHead
    {
        public EM_COM_HEAD_PARAM_PARSER Head;

        public DL_InfoProjectHead(EM_COM_HEAD_PARAM_PARSER head)
        {
            this.Head = head;
        }
    }

    static class IBytesConverter
    {
        /// <summary>
        /// A head as plain bytes: the count of its fields, then each field big-endian in its own size.
        /// </summary>
        public static byte[] SerializeObject(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            FieldInfo[] fields = obj.GetType().GetFields();
            List<byte> bytes = new List<byte> { (byte)fields.Length };
            foreach (FieldInfo field in fields)
            {
                ulong value = Convert.ToUInt64(field.GetValue(obj));
                for (int i = Marshal.SizeOf(field.FieldType) - 1; i >= 0; i--)
                {
                    bytes.Add((byte)(value >> (8 * i)));
                }
            }
            return bytes.ToArray();
        }
    }
}
