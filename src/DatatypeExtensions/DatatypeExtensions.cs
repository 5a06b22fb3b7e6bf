/*
 * Collects static helpers and exception types used across the program. The helpers cover property
 * reflection, XML conversion, and RSA signing and checking of XML documents. They also copy one
 * object's properties into another type, write DataContract XML with runtime known types, check
 * and trim strings, fill database command parameters from an object, and test buffers for default
 * values. The exceptions form a small hierarchy under DatatypeSerializerException, the type the
 * serialization services wrap their failures in.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DatatypeExtensions
{
    public static class TypeExtensions
    {
        public static PropertyInfo[] GetSetProperties(this Type type)
        {
            // Returns public instance properties that have a public setter. The Where filter does
            // the selecting, since GetSetMethod gives null when the setter is not public.
            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty)
                .Where(prop => prop.GetSetMethod() != null)
                .ToArray();
        }
    }
    public static class XmlDocumentExtensions
    {
        public static XmlDocument ToXmlDocument(this object input)
        {
            try
            {
                // The serializer uses the runtime type rather than the static one. Any failure,
                // including a null input, is printed to the console and yields null instead of an
                // exception.
                XmlSerializer serializer = new XmlSerializer(input.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlDocument document = new XmlDocument();
                    // A null resolver keeps Load from fetching external entities or DTDs that the
                    // XML refers to.
                    document.XmlResolver = null;
                    serializer.Serialize(stream, input);
                    stream.Flush();
                    stream.Seek(0, SeekOrigin.Begin);
                    document.Load(stream);
                    return document;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("XmlDocumentExtensions.ToXmlDocument: {0}", ex.Message);
                return null;
            }
        }
        public static void ShowArray<T>(T[] input)
        {
            foreach (T item in input)
            {
                Console.Write(item);
            }
            Console.Write('\n');
        }
        public static byte[] ByteArraySign(XmlDocument xmlDoc, string privateKey)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privateKey);
            SHA1Managed sha1 = new SHA1Managed();
            // Signs the SHA-1 hash of the document's outer XML, encoded as UTF-8. It returns the
            // raw RSA signature bytes and leaves the document unchanged.
            byte[] data = Encoding.UTF8.GetBytes(xmlDoc.OuterXml);
            byte[] hash = sha1.ComputeHash(data);
            byte[] signature = rsa.SignHash(hash, CryptoConfig.MapNameToOID("SHA1"));
            return signature;
        }
        /// <summary>
        /// Adds an enveloped XML-DSig signature over the whole document. The empty reference URI
        /// points at the document itself, and the enveloped transform leaves the signature element
        /// out of what is signed.
        /// </summary>
        public static XmlDocument RSASign(this XmlDocument xmlDoc, string privateKey)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privateKey);
            SignedXml signedXml = new SignedXml(xmlDoc);
            signedXml.SigningKey = rsa;
            Reference reference = new Reference();
            reference.Uri = "";
            XmlDsigEnvelopedSignatureTransform transform = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(transform);
            signedXml.AddReference(reference);
            signedXml.ComputeSignature();
            XmlElement signatureElement = signedXml.GetXml();
            byte[] signatureValue = signedXml.SignatureValue;
            // This raw signature is taken over the document before the Signature element is
            // appended. Both byte arrays go only to the console and do not affect the returned
            // document.
            byte[] byteSignature = ByteArraySign(xmlDoc, privateKey);
            ShowArray<byte>(signatureValue);
            ShowArray<byte>(byteSignature);
            // The signature is appended under the root element of this same document, which is
            // changed in place and returned.
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(signatureElement, true));
            return xmlDoc;
        }
        public static bool RSAVerify(this XmlDocument Doc, string publicKey)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);
            SignedXml signedXml = new SignedXml(Doc);
            // Exactly one element named Signature must be present. None, or more than one, throws
            // CryptographicException before any check runs.
            XmlNodeList signatures = Doc.GetElementsByTagName("Signature");
            if (signatures.Count <= 0)
            {
                throw new CryptographicException("Verification failed: No Signature was found in the document.");
            }
            if (signatures.Count >= 2)
            {
                throw new CryptographicException("Verification failed: More that one signature was found for the document.");
            }
            signedXml.LoadXml((XmlElement)signatures[0]);
            // Returns false when the signed content changed after signing or when the key does not
            // match the signing key.
            return signedXml.CheckSignature(rsa);
        }
    }
    public static class ObjectExtensions
    {
        /// <summary>
        /// Copies public properties by name into a new TResult. It returns null when the two types
        /// have different property counts or a source property has no writable target of the same
        /// name. It also returns null when a conversion fails, which is logged to the console.
        /// </summary>
        public static TResult TryParseAs<TResult>(this object input) where TResult : class, new()
        {
            TResult result = new TResult();
            Type targetType = typeof(TResult);
            try
            {
                List<PropertyInfo> sourceProperties = input.GetType().GetProperties().ToList();
                List<PropertyInfo> targetProperties = targetType.GetProperties().ToList();
                if (sourceProperties.Count != targetProperties.Count)
                {
                    return default(TResult);
                }
                foreach (PropertyInfo source in sourceProperties)
                {
                    object value = source.GetValue(input, null);
                    PropertyInfo target = targetType.GetProperty(source.Name, BindingFlags.Instance | BindingFlags.Public);
                    if (target != null && target.CanWrite)
                    {
                        // Values of the same type are copied directly, and others go through
                        // Convert.ChangeType. For example, an int 5 into a long property becomes
                        // 5L, while "abc" into an int throws and the method returns null.
                        target.SetValue(result, target.PropertyType == source.PropertyType ? value : Convert.ChangeType(value, target.PropertyType), null);
                    }
                    else
                    {
                        return default(TResult);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to convert object to type {0}: {1}", targetType.ToString(), ex.Message);
                return default(TResult);
            }
        }
    }
    public static class DataContractExtensions
    {
        public static XElement ToXML(this object obj)
        {
            Type type = obj.GetType();
            // Collects the runtime types of all non-null, interface-typed property values so the
            // serializer accepts them. For example, a Workstation adds StationInfo through its
            // StationInfo property. Null values add no type.
            Type[] knownTypes = type.GetProperties()
                .Where(p => p.PropertyType.IsInterface)
                .Select(p => p.GetValue(obj, null))
                .Where(v => v != null)
                .Select(v => v.GetType())
                .ToArray();
            DataContractSerializer serializer = new DataContractSerializer(type, knownTypes);
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
            serializer.WriteObject(xmlWriter, obj);
            return XElement.Parse(stringWriter.ToString());
        }
    }
    public static class StringExtensions
    {
        public static string AsConnectionString(this string Key)
        {
            string connectionString = string.Empty;
            // A missing key or a null connection string gives an empty string rather than null.
            if (ConfigurationManager.ConnectionStrings[Key] != null && ConfigurationManager.ConnectionStrings[Key].ConnectionString != null)
            {
                connectionString = ConfigurationManager.ConnectionStrings[Key].ConnectionString;
            }
            return connectionString;
        }
        public static bool IsEmail(this string input)
        {
            Match match = Regex.Match(input, "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*", RegexOptions.IgnoreCase);
            return match.Success;
        }
        public static string ExtractEmail(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }
            Match match = Regex.Match(input, "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return string.Empty;
            }
            return match.Value;
        }
        public static DateTime ToDate(this string input, bool throwExceptionIfFailed = false)
        {
            DateTime result;
            // TryParse uses the current culture. When parsing fails and the flag is off, the
            // result is DateTime.MinValue.
            bool parsed = DateTime.TryParse(input, out result);
            if (!parsed)
            {
                if (throwExceptionIfFailed)
                {
                    throw new FormatException(string.Format("'{0}' cannot be converted as DateTime", input));
                }
            }
            return result;
        }
        public static string Truncate(this string input, int maxLength)
        {
            // For example, "abcdef" with 3 gives "abc", and a shorter input is returned whole. A
            // negative length throws.
            return input.Substring(0, Math.Min(input.Length, maxLength));
        }
        public static string TrimHeader(this string input, string header)
        {
            // Removes one leading occurrence only, so "abab" with header "ab" gives "ab".
            if (input.StartsWith(header))
            {
                return input.Substring(header.Length);
            }
            return input;
        }
        public static string TrimFooter(this string input, string footer)
        {
            if (input.EndsWith(footer))
            {
                int length = input.Length - footer.Length;
                return input.Substring(0, length);
            }
            return input;
        }
        public static string TrimFromFirst(this string input, char key)
        {
            // Keeps the text before the first occurrence, so "key=value" cut at '=' gives "key".
            // With no occurrence, the input is returned unchanged.
            int index = input.IndexOf(key);
            if (index >= 0)
            {
                return input.Substring(0, index);
            }
            return input;
        }
        public static bool HasSubstring(this string input, string key)
        {
            return input.IndexOf(key) != -1;
        }
        public static T ToEnum<T>(this string value)
        {
            // Matching ignores case. An unknown name throws ArgumentException.
            return (T)Enum.Parse(typeof(T), value, true);
        }
        public static string ToBase64(this string input)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(input);
            return Convert.ToBase64String(bytes);
        }
        public static bool IsNumeric(this string input)
        {
            // An empty string gives false. \d also accepts decimal digits from other scripts, not
            // only 0 to 9.
            return Regex.IsMatch(input, "^\\d+$");
        }
        public static bool IsAlphanumeric(this string input)
        {
            // True when at least one digit appears anywhere, so "abc1" is true and "abc" is false.
            return Regex.IsMatch(input, "\\d");
        }
        public static bool NotEmpty(this string input)
        {
            return !string.IsNullOrEmpty(input);
        }
        public static string RemoveWhitespace(this string input)
        {
            // The filter runs only when an ordinary space is present. It then drops every
            // whitespace character, including tabs and line breaks.
            if (input.IndexOf(' ') == -1)
            {
                return input;
            }
            return new string(input.ToCharArray().Where(c => !char.IsWhiteSpace(c)).ToArray());
        }
        public static bool IsIPAddress(this string input)
        {
            try
            {
                // Both IPv4 and IPv6 forms are accepted, including short IPv4 forms such as "1",
                // which is read as 0.0.0.1.
                IPAddress.Parse(input);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool IsGuid(this string input)
        {
            try
            {
                // Any exception from the Guid constructor, including one from a null input, yields
                // false.
                new Guid(input);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
    public static class DbCommandExtensions
    {
        /// <summary>
        /// Adds one parameter per public property of the runtime type, named exactly like the
        /// property with no prefix. Null values are sent as DBNull.
        /// </summary>
        public static void AddInputParameters<T>(this IDbCommand cmd, T parameters) where T : class
        {
            foreach (PropertyInfo property in parameters.GetType().GetProperties())
            {
                object value = property.GetValue(parameters, null);
                IDbDataParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = property.Name;
                parameter.Value = value ?? DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
        }
    }
    public static class BufferExtensions
    {
        public static bool IsEmpty<T>(this T[] buffer)
        {
            // True when every element equals its type's default, and also for an empty array,
            // since All is true when there are no elements.
            return buffer.All(x => EqualityComparer<T>.Default.Equals(x, default(T)));
        }
        public static bool IsEmpty<T>(this T buffer)
        {
            // For a reference type this is a null check. For a struct it compares with the default
            // value, for example 0 for int.
            return EqualityComparer<T>.Default.Equals(buffer, default(T));
        }
    }
    /// <summary>
    /// Base type for serialization failures. Its two subclasses fix their messages, one for empty
    /// input and one naming a type that could not be resolved.
    /// </summary>
    public class DatatypeSerializerException : Exception
    {
        public DatatypeSerializerException() { }
        public DatatypeSerializerException(string message) : base(message) { }
        public DatatypeSerializerException(string message, Exception innerException) : base(message, innerException) { }
    }
    public class EmptyInputSerializerException : DatatypeSerializerException
    {
        public EmptyInputSerializerException() : base("Input buffer is empty") { }
    }
    public class UnableToResolveTypeSerializerException : DatatypeSerializerException
    {
        public UnableToResolveTypeSerializerException(string typename)
            : base(string.Format("Unable to resolve type {0} for current application context.", typename))
        {
        }
    }
}
