using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TorriNix.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object obj, string path)
        {
            var serializer = new XmlSerializer(obj.GetType());
            using (var writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, obj);
            }
        }

        /// <summary>
        /// With catchExceptions a file that cannot be read gives null; with
        /// useCanDeserializeToCheck a file whose root does not fit the type gives null.
        /// </summary>
        public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(type);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
