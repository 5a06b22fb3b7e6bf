/*
 * Turns any object into a byte array and back with the .NET BinaryFormatter, as an
 * ISerializationService. Each call builds its own formatter and memory stream, so calls share no
 * state. Any failure is rethrown as DatatypeSerializerException. Its message carries the innermost
 * exception's text, and the original exception becomes the inner exception.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DatatypeExtensions;
using System.IO;

namespace DataImpl
{
    public class BitFormatterSerializationService : ISerializationService
    {
        public byte[] Serialize<T>(T input)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // The formatter writes straight into the memory stream and never uses the
                // BinaryWriter. ToArray returns the stream's whole content whatever its position.
                using (MemoryStream stream = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    formatter.Serialize(stream, input);
                    return stream.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw new DatatypeSerializerException(String.Format("Failed to serialize object.\nError: {0}", ex.GetInnermostException().Message), ex);
            }
        }

        public T Deserialize<T>(byte[] buffer)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (MemoryStream stream = new MemoryStream())
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // The buffer is copied into a fresh stream and rewound to 0 so the formatter
                    // reads from the start. A null buffer throws here and is wrapped like any
                    // other failure.
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Position = 0;
                    return (T)formatter.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                throw new DatatypeSerializerException(String.Format("Failed to deserialize object.\nError: {0}", ex.GetInnermostException().Message), ex);
            }
        }
    }
}
