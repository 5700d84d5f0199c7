/*
 * Writes an object to an XML file with XmlSerializer, keyed on the object's runtime type, and
 * reads an object back from an XML file for a type the caller names.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Tools.Serialize
{
    public static class Serializer
    {
        public static void SerializerToFile(object o, string path)
        {
            // StreamWriter creates or overwrites the file, and the using block closes it even when
            // serialization throws.
            using (StreamWriter writer = new StreamWriter(path))
            {
                new XmlSerializer(o.GetType()).Serialize(writer, o);
            }
        }

        public static object XmlDeserializeFromFile(string path, Type type)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
