/*
 * Adds BinaryFormatter extensions that turn any object into bytes and bytes back into a T. Neither
 * one throws: each writes the failure to the console and returns null or default(T).
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace DatatypeExtensions
{
    public static class ByteArrayExtensions
    {
        public static byte[] ToByteArray(this object input)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, input);
                return ms.ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ByteArrayExtensions.ToByteArray: {0}", ex.Message);
                return null;
            }
        }

        public static T Deserialize<T>(this byte[] input)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    // Installs PreMergeToMergedDeserializationBinder as the binder, so type names
                    // stored in the bytes are resolved through it instead of the default lookup.
                    BinaryFormatter bf = new BinaryFormatter { Binder = new DatatypeSerializer.PreMergeToMergedDeserializationBinder() };

                    return (T)bf.Deserialize(ms);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ByteArrayExtensions.Deserialize: {0}", ex.Message);
                // A failure looks the same to the caller as a stored default value, such as 0 for
                // an int or null for a reference type.
                return default(T);
            }
        }

     }
}
