/*
 * Turns an object graph into a byte array with BinaryFormatter, through a memory stream whose
 * bytes are copied out before it is disposed.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace HMI.Utils
{
    public static class TypeUtil
    {
        public static byte[] ObjectToByteArray(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }
    }
}
