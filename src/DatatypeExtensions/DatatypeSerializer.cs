/*
 * Converts objects to and from XML text with either XmlSerializer or DataContractSerializer, and
 * to and from byte arrays with BinaryFormatter. The public Serialize and Deserialize methods pick
 * a private worker by the withXmlSerializer flag. The workers wrap failures in
 * DatatypeSerializerException, adding the innermost exception's message and the start of the
 * input. The Try variants catch failures and signal them by a false result, an empty string or
 * default(T). The untyped Deserialize reads the type name from the XML itself and resolves it
 * against the loaded assemblies. Both binary paths route type resolution through the nested
 * binder, which ties every type to a single assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;

namespace DatatypeExtensions
{
    /// <summary>
    /// Methods to serialze/deserialize object with DataContractSerializer and XmlSerializer
    /// </summary>
    public static class DatatypeSerializer
    {
        /// <summary>
        /// Serialize object into xml string
        /// </summary>
        /// <param name="input">Datatype for serialization</param>
        /// <param name="withXmlSerializer">TRUE for XmlSerializer, FALSE for DataContractSerializer.
        /// XmlSerializer cant serilize dictionary, Hashtable</param>
        /// <returns></returns>
        public static string Serialize<T>(this T input, bool withXmlSerializer = false)
        {
            if (withXmlSerializer)
            {
                // The XmlSerializer route goes through ToXmlDocument, so the result is the
                // OuterXml of the serialized document.
                return withXmlSerialize(input);
            }
            return withDataContractSerialize(input);
        }

        /// <summary>
        /// Deserialize xml string onto object instance
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <param name="withXmlSerializer"></param>
        /// <returns></returns>
        public static T Deserialize<T>(this string input, bool withXmlSerializer = false)
        {
            if (withXmlSerializer)
            {
                return (T) withXmlDeserialize(input, typeof (T));
            }
            return (T) withDataContractDeserialize(input, typeof (T));
        }

        /// <summary>
        /// Try serialize object into xml string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <param name="withXmlSerializer"></param>
        public static string TrySerialize<T>(this T input, bool withXmlSerializer = false)
        {
            try
            {
                return input.Serialize(withXmlSerializer);
            }
            catch
            {
                // Any failure, including one from a null input, gives string.Empty instead of an
                // exception.
                return string.Empty;
            }
        }

        /// <summary>
        /// Serialize object into bytearray
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TrySerialize<T>(this T input, out byte[] result)
        {
            // result stays null on every path that returns false.
            result = null;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (var ms = new MemoryStream())
                {
                    using (new BinaryWriter(ms))
                    {
                        formatter.Binder = new PreMergeToMergedDeserializationBinder();
                        formatter.Serialize(ms, input);
                        // ToArray copies the whole stream content whatever the Position, so no
                        // rewind is needed before it.
                        result = ms.ToArray();
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                var msg = e.Message;
                return false;
            }
        }

        public static bool TrySerialize<T>(this T input, out string result)
        {
            result = null;
            try
            {
                // Only DataContractSerializer is used here; this overload offers no XmlSerializer
                // choice.
                result = input.Serialize(false);
                return true;
            }
            catch(Exception e)
            {
                var msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Deserialize byte array into object instance
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TryDeserialize<T>(this byte[] buffer, out T result, out Exception exception)
        {
            // Both out values are set first, so every return path, the catch included, leaves them
            // defined.
            result = default(T);
            exception = null;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                using (var ms = new MemoryStream())
                {
                    using (new BinaryReader(ms))
                    {
                        ms.Write(buffer, 0, buffer.Length);
                        // After the copy Position sits at the end; resetting it to 0 lets
                        // Deserialize read from the first byte instead of failing at end of
                        // stream.
                        ms.Position = 0;
                        formatter.Binder = new PreMergeToMergedDeserializationBinder();
                        // A stream holding another type makes the cast throw InvalidCastException,
                        // and a null buffer throws on Length; the catch reports both as false
                        // along with the exception.
                        result = (T) formatter.Deserialize(ms);
                    }
                }

                return true;
            }
            catch(Exception e)
            {
                exception = e;
                return false;
            }
        }
        public static bool TryDeserialize<T>(this string buffer, out T result)
        {
            result = default(T);
            try
            {
                // DataContractSerializer only; any exception gives false with result left at
                // default(T).
                result = buffer.Deserialize<T>(false);
                
                return true;
            }
            catch 
            {
                return false;
            }
        }
        /// <summary>
        /// Deserialize object from xml string
        /// </summary>
        /// <param name="input">Xml string</param>
        /// <typeparam name="T">Type of returned object</typeparam>
        /// <param name="withXmlSerializer">TRUE for XmlSerializer, FALSE for DataContractSerializer</param>
        /// <returns></returns>
        public static T TryDeserialize<T>(this string input, bool withXmlSerializer = false)
        {
            var trialInput = input;
            var retry = true;
            // After each failed attempt fix_input may rewrite trialInput; the loop repeats only
            // while it returns true, and after the last failure default(T) is returned instead of
            // an exception.
            do
            {
                try
                {
                    return Deserialize<T>(trialInput, withXmlSerializer);
                }
                catch(Exception ex)
                {
                    var msg = ex.Message;
                    retry = fix_input(ref trialInput);
                }
            } while (retry);

            return default (T);
        }

        private static bool fix_input(ref string input)
        {
            // Returning false ends the retry loop in TryDeserialize; null input or input under 10
            // characters takes this exit before Substring(0, 10) could be reached.
            if (input == null || input.Length < 10)
            {
                return false;
            }

            var left = input.Substring(0, 10);
            var right = input.Substring(Math.Max(0, input.Length - 10));
            return false;
        }

        public static object Deserialize(this string input, bool withXmlSerializer = false)
        {
            // The resolved type is discarded; only the object is returned.
            Type outType;
            return input.Deserialize(out outType, withXmlSerializer);
        }
        /// <summary>
        /// Deserialize xml string onto object instance
        /// </summary>
        /// <param name="input"><Comands><Command name="string">...</Command>...</Comands></param>
        /// <param name="withXmlSerializer">TRUE for XmlSerialize, FALSE for DataContractSerializer.
        /// XmlSerializer cant serilize dictionary, Hashtable</param>
        public static object Deserialize(this string input, out Type outputType, bool withXmlSerializer = false)
        {
            if (string.IsNullOrEmpty(input))
            {
                throw new EmptyInputSerializerException();
            }
            // The target type is named by the XML text itself through getTypeName, not supplied by
            // the caller.
            var typeName = getTypeName(input);
            // Without an assembly qualifier, Type.GetType looks only in the calling assembly and
            // the core library, hence the wider search when it returns null.
            var type = Type.GetType(typeName);

            if (type == null)
            {
                type = SearchThroughProjectAssemblies(typeName);
            }

            if (type == null)
            {
                throw new UnableToResolveTypeSerializerException(typeName);
            }
            outputType = type;
            if (withXmlSerializer)
            {
                return withXmlDeserialize(input, type);
            }
            return withDataContractDeserialize(input, type);
        }

        /// <summary>
        /// Serialize object instance into xml string
        /// </summary>
        /// <param name="input">Object instance for serialization</param>
        /// <returns></returns>
        /// <example>
        /// < Command name="s">< param name="s" type="string" array="0" >< value><![CDATA[Option2]]></value></ param ></command>
        /// </example>
        private static string withXmlSerialize(this object input)
        {
            try
            {
                // ToXmlDocument returns null instead of throwing, so its failures surface here as
                // a NullReferenceException on OuterXml, which is then wrapped like any other
                // error.
                return input.ToXmlDocument().OuterXml;
            }
            catch (Exception e)
            {
                var msg = string.Format("Failed to serialize object, error: {0}.", e.Message);
                throw new DatatypeSerializerException(msg, e);
            }
        }

        /// <summary>
        /// Deserialize object from string
        /// </summary>
        /// <param name="input">Xml document</param>
        /// <param name="toType">Type of this object</param>
        /// <returns></returns>
        public static object withXmlDeserialize(this string input, Type toType)
        {
            try
            {
                using (var sreader = new StringReader(input))
                {
                    var xmlSerializer = new XmlSerializer(toType);
                    return xmlSerializer.Deserialize(sreader);
                   
                }
            }
            catch (Exception e)
            {
                // The message carries the innermost exception's text and the input cut down by
                // Truncate(150), while the full exception chain stays attached as the inner
                // exception.
                var innerException = e.GetInnermostException();
                var msg = string.Format("Failed to deserialize object.\nXml: {0}\nError: {1}",
                    input.Truncate(150), innerException.Message);
                throw new DatatypeSerializerException(msg, e);
            }
        }

        private static string withDataContractSerialize(this object input)
        {
            try
            {
                using (var ms = new MemoryStream())
                {
                    using (var reader = new StreamReader(ms))
                    {
                        var serializer = new DataContractSerializer(input.GetType());
                        serializer.WriteObject(ms, input);
                        // WriteObject leaves Position at the end of the written XML; rewinding to
                        // 0 lets ReadToEnd return it all instead of an empty string.
                        ms.Position = 0;
                        return reader.ReadToEnd();
                    }
                }

            }
            catch (Exception e)
            {
                var msg = string.Format("Failed to serialize object, error: {0}.", e.Message);
                throw new DatatypeSerializerException(msg, e);
            }
        }

        private static object withDataContractDeserialize(this string input, Type toType)
        {
            try
            {
                using (var streamer = new MemoryStream())
                {
                    // UTF-8 matches the StreamReader's default decoding in
                    // withDataContractSerialize, so Serialize and Deserialize round-trip with one
                    // encoding.
                    var messageBytes = Encoding.UTF8.GetBytes(input);
                    streamer.Write(messageBytes, 0, messageBytes.Length);
                    streamer.Position = 0;
                    var deserializer = new DataContractSerializer(toType);
                    return deserializer.ReadObject(streamer);
                }
            }
            catch (Exception e)
            {
                var innerException = e.GetInnermostException();
                var msg = string.Format("Failed to deserialize object.\nXml: {0}\nError: {1}",
                    input.Truncate(150), innerException.Message);
                throw new DatatypeSerializerException(msg, e);
            }
        }

        private static string getTypeName(string input)
        {
            return input.TrimFromFirst(' ').TrimHeader("<");
        }

        /// <summary>
        /// Find type in currently loaded assemblies
        /// </summary>
        /// <param name="fullName">Full name of Type</param>
        private static Type SearchThroughProjectAssemblies(string fullName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // The type name is qualified with each loaded assembly in turn, and the first one
                // that defines it wins; e.g. Ns.Foo in an assembly Lib is tried as "Ns.Foo, Lib,
                // ...".
                var cls = Type.GetType(Assembly.CreateQualifiedName(assembly.FullName, fullName));
                if (cls != null)
                {
                    return cls;
                }
            }
            return null;
        }

        /// <summary>
        /// Binds types of binary serialization to the data assembly, or to this assembly when it is not loaded.
        /// </summary>
        internal sealed class PreMergeToMergedDeserializationBinder : SerializationBinder
        {
            /// <summary>
            /// The assembly name recorded in the stream is not used: every type name is qualified
            /// with one assembly, so "Ns.Foo" recorded under any assembly resolves as "Ns.Foo, "
            /// followed by that assembly's full name.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Try to locate the type.
                var dataAssembly = AppDomain.CurrentDomain.GetAssemblies()
                   .SingleOrDefault(assembly => assembly.GetName().Name == "Sb_DataImpl");
                string strAssembly;
                // SingleOrDefault above throws InvalidOperationException if two loaded assemblies
                // share that simple name; null means none is loaded, and this assembly is used
                // instead.
                if(dataAssembly != null)
                {
                    strAssembly = dataAssembly.FullName; 
                }
                else
                {
                    strAssembly = Assembly.GetExecutingAssembly().FullName;
                }
                // A type found in neither is refused, never left to the formatter's own resolution.
                return Type.GetType(string.Format("{0}, {1}", typeName, strAssembly))
                    ?? throw new SerializationException("Type is not allowed: " + typeName);
            }
        }
    }
}
