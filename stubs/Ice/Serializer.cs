// Stand-in for the ERP framework: the binary format in which rows write themselves.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace Ice.Utility
{
    /// <summary>
    /// Int32 values little-endian, a bool as one byte, a Guid as its 16 bytes; a byte array or a
    /// UTF-8 string as its length, -1 for null, followed by its bytes.
    /// </summary>
    public static class Serializer
    {
        public static void Serialize(byte[] value, Stream stream)
        {
            Serialize(value == null ? -1 : value.Length, stream);
            if (value != null)
            {
                stream.Write(value, 0, value.Length);
            }
        }

        public static void Serialize(int value, Stream stream)
        {
            byte[] bytes = new byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(bytes, value);
            stream.Write(bytes, 0, 4);
        }

        public static void Serialize(bool value, Stream stream)
        {
            stream.WriteByte(value ? (byte)1 : (byte)0);
        }

        public static void Serialize(Guid value, Stream stream)
        {
            stream.Write(value.ToByteArray(), 0, 16);
        }

        public static void Serialize(string value, Stream stream)
        {
            Serialize(value == null ? null : Encoding.UTF8.GetBytes(value), stream);
        }

        public static byte[] DeserializeBytes(Stream stream)
        {
            int length = DeserializeInt32(stream);
            return length < 0 ? null : Read(stream, length);
        }

        public static int DeserializeInt32(Stream stream)
        {
            return BinaryPrimitives.ReadInt32LittleEndian(Read(stream, 4));
        }

        public static bool DeserializeBoolean(Stream stream)
        {
            return Read(stream, 1)[0] != 0;
        }

        public static Guid DeserializeGuid(Stream stream)
        {
            return new Guid(Read(stream, 16));
        }

        public static string DeserializeString(Stream stream)
        {
            byte[] bytes = DeserializeBytes(stream);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        private static byte[] Read(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            stream.ReadExactly(bytes);
            return bytes;
        }
    }
}
