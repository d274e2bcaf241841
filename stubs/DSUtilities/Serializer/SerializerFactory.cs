// Stand-in for the serializer of the maker's utility library (DSUtilities). The binary
// serializer hands the work to the framework's BinaryFormatter.
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DSUtilities.Serializer
{
    public interface IBinarySerializer<T>
    {
        byte[] Serialize(T value);

        T Deserialize(byte[] data, SerializationBinder binder);
    }

    public sealed class SerializerFactory<T>
    {
        public static SerializerFactory<T> Instance { get; } = new SerializerFactory<T>();

        public IBinarySerializer<T> CreateBinarySerializer()
        {
            return new BinarySerializer();
        }

        private sealed class BinarySerializer : IBinarySerializer<T>
        {
            public byte[] Serialize(T value)
            {
                using (var stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, value);
                    return stream.ToArray();
                }
            }

            public T Deserialize(byte[] data, SerializationBinder binder)
            {
                using (var stream = new MemoryStream(data))
                {
                    return (T)new BinaryFormatter { Binder = binder }.Deserialize(stream);
                }
            }
        }
    }
}
