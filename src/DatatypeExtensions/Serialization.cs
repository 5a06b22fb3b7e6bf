using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;
using DatatypeExtensions;

namespace DatatypeExtensions
{
    /// <summary>
    /// Serialization extension.
    /// </summary>
    public static class DatatypeSerializer
    {
        /// <summary>
        /// Serializes object to its XML representation.
        /// </summary>
        /// <typeparam name="T">The type of the input.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="withXmlSerializer">if set to <c>true</c> [with XML serializer]. Otherwise DataContractSerializer is used, which serializes all fields, even private.</param>
        /// <returns></returns>
        public static string Serialize<T>(this T input, bool withXmlSerializer = false)
        {
            // The default path uses DataContractSerializer. Pass the same withXmlSerializer value
            // to Deserialize, because the two serializers shape the XML differently.
            if (!withXmlSerializer)
            {
                return withDataContractSerialize(input);
            }

            return withXmlSerialize(input);
        }

        /// <summary>
        /// Deserializes object from its XML representation.
        /// </summary>
        /// <typeparam name="T">The object type to deserialze.</typeparam>
        /// <param name="input">The XML.</param>
        /// <param name="withXmlSerializer">if set to <c>true</c> [with XML serializer]. Otherwise DataContractSerializer is used, which serializes all fields.</param>
        /// <returns></returns>
        public static T Deserialize<T>(this string input, bool withXmlSerializer = false)
        {
            if (!withXmlSerializer)
            {
                // T only casts the result; the serializer is built for typeof(T), so the XML must
                // be what that serializer expects for that type.
                return (T)withDataContractDeserialize(input, typeof(T));
            }

            return (T)withXmlDeserialize(input, typeof(T));
        }

        /// <summary>
        /// Tries to serialize input. If error occured, returns empty string.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input">The input.</param>
        /// <param name="withXmlSerializer">if set to <c>true</c> [with XML serializer].</param>
        /// <returns></returns>
        public static string TrySerialize<T>(this T input, bool withXmlSerializer = false)
        {
            // Any failure, including a null reference input, becomes string.Empty and the cause is
            // not kept.
            try
            {
                return input.Serialize(withXmlSerializer);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Tries to serialize input to a buffer. If operation failed, returns false.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input">The input.</param>
        /// <param name="result">A result of serialization.</param>
        /// <returns></returns>
        public static bool TrySerialize<T>(this T input, out byte[] result)
        {
            // Binary form via BinaryFormatter. On any failure, result stays null and false is
            // returned; the exception message is not passed out.
            result = default(byte[]);
            try
            {
                IFormatter bf = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        bf.Binder = new PreMergeToMergedDeserializationBinder();
                        bf.Serialize(ms, input);
                        // ToArray copies every written byte whatever the stream position, so no
                        // rewind is needed here.
                        result = ms.ToArray();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Tries to serialize input to a string. If operation failed, returns false.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input">The input.</param>
        /// <param name="result">A result of serialization.</param>
        /// <returns></returns>
        public static bool TrySerialize<T>(this T input, out string result)
        {
            // Always uses DataContractSerializer; on failure result stays null.
            result = default(string);
            try
            {
                result = input.Serialize();
                return true;
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Binds every type name to the assembly named "Sb_DataImpl" when it is loaded, otherwise
        /// to this code's own assembly; the assemblyName recorded in the stream is ignored.
        /// </summary>
        internal sealed class PreMergeToMergedDeserializationBinder : SerializationBinder
        {
            // The following logic will load the appropriate type from the current assembly.
            public override Type BindToType(string assemblyName, string typeName)
            {
                // SingleOrDefault throws InvalidOperationException if two loaded assemblies share
                // that simple name; the callers' try blocks turn that into a failed read.
                var mergedAssembly = AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assembly => assembly.GetName().Name == "Sb_DataImpl");

                string assemblyFullName;

                if (mergedAssembly != null)
                {
                    assemblyFullName = mergedAssembly.FullName;
                }
                else
                {
                    assemblyFullName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
                }

                // Example: typeName "A.B" with Sb_DataImpl loaded becomes "A.B, " followed by that
                // assembly's full name, so the type must be defined in that one assembly.
                var resultType = Type.GetType(string.Format("{0}, {1}", typeName, assemblyFullName));
                // A type found in neither is refused, never left to the formatter's own resolution.
                return resultType ?? throw new SerializationException("Type is not allowed: " + typeName);
            }
        }

        /// <summary>
        /// Tries to deserialize input to a buffer. If operation failed, returns false.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer">The input from which to deserialize.</param>
        /// <param name="result">The result.</param>
        /// <param name="exception">The exception if deserialization failed, null otherwise.</param>
        /// <returns></returns>
        public static bool TryDeserialize<T>(this byte[] buffer, out T result, out Exception exception)
        {
            // On failure, result is default(T) and exception holds the cause; a null buffer fails
            // the same way.
            result = default(T);
            exception = null;
            try
            {
                IFormatter bf = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        ms.Write(buffer, 0, buffer.Length);
                        // Write leaves the position at the end; without the rewind, Deserialize
                        // would find no data and throw.
                        ms.Position = 0;
                        bf.Binder = new PreMergeToMergedDeserializationBinder();
                        // The cast runs inside the try, so a stream holding a different type also
                        // returns false rather than throwing.
                        result = (T)bf.Deserialize(ms);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Tries to deserialize object from its XML representation. If operation failed, returns false.
        /// </summary>
        /// <typeparam name="T">The object type to deserialze.</typeparam>
        /// <param name="buffer">The XML.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        public static bool TryDeserialize<T>(this string buffer, out T result)
        {
            // Always uses DataContractSerializer; any failure yields false and default(T).
            result = default(T);
            try
            {
                result = buffer.Deserialize<T>();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private static bool fix_input(ref string input)
        {
            if (input == null || input.Length < 10)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Tries to deserialize object from its XML representation. If operation failed, returns default(T).
        /// </summary>
        /// <typeparam name="T">The object type to deserialze.</typeparam>
        /// <param name="input">The XML.</param>
        /// <param name="withXmlSerializer">if set to <c>true</c> [with XML serializer]. Otherwise DataContractSerializer is used, which serializes all fields.</param>
        /// <returns></returns>
        public static T TryDeserialize<T>(this string input, bool withXmlSerializer = false)
        {
            // Unlike the out-parameter overloads, this one signals failure only through the
            // returned default(T).
            string trial_input = input;
            bool retry = true;
            do
            {
                try
                {
                    return trial_input.Deserialize<T>(withXmlSerializer);
                }
                catch (Exception ex)
                {
                    var msg = ex.Message;
                    retry = fix_input(ref trial_input);
                }
            } while (retry);

            // Reached after a failed attempt that fix_input did not mark for retry; for value
            // types this cannot be told apart from a deserialized default.
            return default(T);
        }

        /// <summary>
        /// Deserializes object from its XML representation.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="withXmlSerializer">if set to <c>true</c> [with XML serializer]. Otherwise DataContractSerializer is used, which serializes all fields.</param>
        public static object Deserialize(this string input, bool withXmlSerializer = false)
        {
            // Resolves the target type from the XML itself, then discards the resolved type.
            Type outputType;
            return input.Deserialize(out outputType, withXmlSerializer);
        }

        /// <summary>
        /// Deserializes object from its XML representation.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="outputType">The output type.</param>
        /// <param name="withXmlSerializer">if set to <c>true</c> [with XML serializer]. Otherwise DataContractSerializer is used, which serializes all fields.</param>
        public static object Deserialize(this string input, out Type outputType, bool withXmlSerializer = false)
        {
            // Null or empty input throws rather than returning null.
            if (string.IsNullOrEmpty(input))
            {
                throw new EmptyInputSerializerException();
            }

            var typeName = getTypeName(input);
            // An unqualified name is found only in this assembly or mscorlib, so the other loaded
            // assemblies are tried next.
            var type = Type.GetType(typeName);

            if (type == null)
            {
                type = SearchThroughProjectAssemblies(typeName);
            }
            
            if (type == null)
            {
                // Reaching here means no loaded assembly defines the name; assemblies that are not
                // yet loaded are never searched.
                throw new UnableToResolveTypeSerializerException(typeName);
            }

            outputType = type;
            if (!withXmlSerializer)
            {
                return withDataContractDeserialize(input, type);
            }

            return withXmlDeserialize(input, type);
        }

        private static string withXmlSerialize(this object input)
        {
            try
            {
                return input.ToXmlDocument().OuterXml;
            }
            catch (Exception e)
            {
                // Wraps any failure, keeping the original as the inner exception.
                throw new DatatypeSerializerException(string.Format("Failed to serialize object, error: {0}.", e.Message), e);
            }
        }

        /// <summary>
        /// Public, unlike the other helpers; it takes the target type at run time.
        /// </summary>
        public static object withXmlDeserialize(this string input, Type toType)
        {
            try
            {
                using (StringReader stringReader = new StringReader(input))
                {
                    var serializer = new XmlSerializer(toType);
                    return serializer.Deserialize(stringReader);
                }
            }
            catch (Exception e)
            {
                // XmlSerializer wraps the real cause in InvalidOperationException, so the
                // innermost message goes into the text, while e stays the inner exception. The
                // input is passed through Truncate(150) before it is quoted.
                Exception ie = e.GetInnermostException();
                throw new DatatypeSerializerException(string.Format("Failed to deserialize object.\nXml: {0}\nError: {1}",
                                                                    input.Truncate(150), ie.Message), e);
            }
        }

        private static string withDataContractSerialize(this object input)
        {
            try
            {
                using (var stream = new MemoryStream())
                using (var reader = new StreamReader(stream))
                {
                    // Serializes by the runtime type, not the static one, so a derived object is
                    // written with its own contract.
                    var serializer = new DataContractSerializer(input.GetType());
                    serializer.WriteObject(stream, input);
                    // WriteObject leaves the stream at its end; rewinding lets the reader return
                    // the whole UTF-8 document.
                    stream.Position = 0;
                    return reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                throw new DatatypeSerializerException(string.Format("Failed to serialize object, error: {0}.", e.Message), e);
            }
        }

        private static object withDataContractDeserialize(this string input, Type toType)
        {
            try
            {
                using (var stream = new MemoryStream())
                {
                    // Encoded as UTF-8 to match the bytes DataContractSerializer writes in
                    // withDataContractSerialize.
                    var data = System.Text.Encoding.UTF8.GetBytes(input);
                    stream.Write(data, 0, data.Length);
                    stream.Position = 0;
                    var serializer = new DataContractSerializer(toType);
                    return serializer.ReadObject(stream);
                }
            }
            catch (Exception e)
            {
                throw new DatatypeSerializerException(string.Format("Failed to deserialize object.\nXml: {0}\nError: {1}",
                                                                    input.Truncate(150),
                                                                    e.GetInnermostException().Message
                                                                    ),
                                                                    e);
            }
        }

        /// <summary>
        /// The returned text is used by Deserialize as a type name for Type.GetType.
        /// </summary>
        private static string getTypeName(string input)
        {
            var trimmed = input.TrimFromFirst(' ');
            trimmed = trimmed.TrimHeader("<");
            return trimmed;
        }

        /// <summary>
        /// Tries the name in every loaded assembly in AppDomain order, and the first match wins, so
        /// a name defined in two assemblies resolves to whichever comes first.
        /// </summary>
        private static Type SearchThroughProjectAssemblies(string fullName)
        {
            var assms = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var assm in assms)
            {
                var qualifiedName = Assembly.CreateQualifiedName(assm.FullName, fullName);
                var type = Type.GetType(qualifiedName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Extensions to serialize and deserialize objects to and from array of bytes.
    /// </summary>
    public static class ByteArrayExtensions
    {
        /// <summary>
        /// Serializes object to array of bytes.
        /// </summary>
        /// <param name="input">The object to serialize.</param>
        /// <returns></returns>
        public static byte[] ToByteArray(this object input)
        {
            // Any failure, such as a type not marked serializable or a null input, is written to
            // the console and yields null.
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

        /// <summary>
        /// Deserializes object from array of bytes.
        /// </summary>
        /// <param name="input">The object to deserialize.</param>
        /// <returns></returns>
        public static T Deserialize<T>(this byte[] input)
        {
            try
            {
                using (var ms = new MemoryStream(input))
                {
                    // Uses the same binder as TryDeserialize, so types resolve only to Sb_DataImpl
                    // or this assembly.
                    var bf = new BinaryFormatter { Binder = new DatatypeSerializer.PreMergeToMergedDeserializationBinder() };
                    return (T)bf.Deserialize(ms);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ByteArrayExtensions.Deserialize: {0}", ex.Message);
                // Any failure, including a null array or a cast to the wrong type, is logged to
                // the console and returns default(T).
                return default(T);
            }
        }
    }
}
