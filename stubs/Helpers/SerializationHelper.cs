// Host API stand-in: keeps an object as XML in a file.
namespace PluginSystem.Helpers
{
    using System.IO;
    using System.Xml.Serialization;

    public static class SerializationHelper
    {
        public static T DeserializeFromFile<T>(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void SerializeToFile<T>(string fileName, T obj)
        {
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }
}
