// Stand-in for the engine's SuperMap.Data.JsonConvertor<T>: a data contract to and from its JSON text (UTF-8),
// as the licence request and response classes name their fields.
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace SuperMap.Data
{
    internal class JsonConvertor<T>
    {
        private readonly DataContractJsonSerializer m_serializer = new DataContractJsonSerializer(typeof(T));

        internal string ObjectToJson(T value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                m_serializer.WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        internal T JsonToObject(string json)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)m_serializer.ReadObject(stream);
            }
        }
    }
}
