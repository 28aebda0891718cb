/*
 * Round-trips objects to byte arrays with DataContractSerializer. A null object gives null bytes,
 * and null bytes give default(T).
 */
using System.IO;
using System.Runtime.Serialization;

namespace Bradetec.Libraries.Caching.Caches
{
    public static class SampleStackExchangeRedisExtensions
    {
        static byte[] Serialize(object o)
        {
            if (o == null)
            {
                return null;
            }

            // The serializer is built from the runtime type, so a derived instance is written
            // under its own contract. Deserialize builds from T, so T should match that type for
            // the read to succeed.
            var serializer = new DataContractSerializer(o.GetType());
            using (var memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, o);
                return memoryStream.ToArray();
            }
        }

        static T Deserialize<T>(byte[] bytes)
        {
            if (bytes == null)
            {
                return default(T);
            }

            var serializer = new DataContractSerializer(typeof(T));
            using (var memoryStream = new MemoryStream(bytes))
            {
                return (T)serializer.ReadObject(memoryStream);
            }
        }
    }
}
