/*
 * Serializes objects to XML bytes with DataContractSerializer, using the static type T, and reads
 * them back, as an ISerializationService. Errors are rethrown as DatatypeSerializerException with
 * the original as the inner exception.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;

using DatatypeExtensions;

namespace DataImpl
{
    public class DataContractSerializationService : ISerializationService
    {
        public byte[] Serialize<T>(T input)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    serializer.WriteObject(stream, input);
                    // The XML is written into the stream and rewound. The StreamReader reads it
                    // back as text, which is re-encoded as UTF-8, so the result is the bytes of
                    // UTF-8 XML text.
                    stream.Position = 0;
                    return Encoding.UTF8.GetBytes(reader.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                throw new DatatypeSerializerException(String.Format("Failed to serialize object.\nError: {0}.", ex.Message), ex);
            }
        }
        public T Deserialize<T>(byte[] input)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(input, 0, input.Length);
                    stream.Position = 0;
                    // The serializer is built for T, so the bytes need a contract that matches T.
                    // Otherwise ReadObject fails and the error is wrapped.
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    return (T)serializer.ReadObject(stream);
                }
            }
            catch (Exception ex)
            {
                throw new DatatypeSerializerException(String.Format("Failed to deserialize object.\nError: {0}", ex.GetInnermostException().Message), ex);
            }
        }
    }

}
