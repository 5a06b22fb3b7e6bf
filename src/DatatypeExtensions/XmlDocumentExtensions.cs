/*
 * Turns objects into XmlDocument through XmlSerializer, and signs and verifies documents with RSA
 * keys given as XML key strings. RSASign appends an enveloped XML signature element to the
 * document's root, changing the same document it returns. It also computes a raw SHA1 signature
 * over the document text through ByteArraySign and writes both signatures to the console.
 * RSAVerify requires exactly one Signature element and checks it against the public key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DatatypeExtensions
{
    public static class XmlDocumentExtensions
    {
        /// <summary>
        /// Converts any object into XmlDocument
        /// </summary>
        /// <param name="input">Any serializable object</param>
        /// <returns></returns>
        public static XmlDocument ToXmlDocument(this object input)
        {
            try
            {
                // A null input throws inside the try, so it also ends in the catch and returns
                // null.
                var xmlSerializer = new XmlSerializer(input.GetType());
                using (var memoryStream = new MemoryStream())
                {
                    var xmldoc = new XmlDocument();
                    xmlSerializer.Serialize(memoryStream, input);
                    memoryStream.Flush();
                    // Serialize leaves the stream at its end; rewinding lets Load read the XML
                    // just written.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    xmldoc.Load(memoryStream);
                    return xmldoc;
                }
            }
            catch (Exception ex)
            {
                // Failures only go to the console, and callers receive null.
                Console.WriteLine("XmlDocumentExtensions.ToXmlDocument: {0}", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Prints out bytes from array to console.
        /// </summary>
        /// <param name="input"></param>
        public static void ShowArray<T>(T[] input)
        {
            // Elements are written with no separator, e.g. the bytes 1 and 20 print as "120".
            foreach (T item in input)
                Console.Write(item);
            Console.Write('\n');
        }

        /// <summary>
        /// Signs Xml document using key from input. Outputs necessary signed byte array.
        /// </summary>
        /// <param name="xmlDoc">Xml document to sign</param>
        /// <param name="privateKey">Certificate key in Base64 xml string format</param>
        /// <returns></returns>
        public static byte[] ByteArraySign(XmlDocument xmlDoc, string privateKey)
        {
            var provider = new RSACryptoServiceProvider();
            // FromXmlString expects an RSAKeyValue XML string, and for signing it must carry the
            // private parameters or SignHash throws CryptographicException.
            provider.FromXmlString(privateKey);
            var signer = new SHA1Managed();
            var encoding = new UnicodeEncoding();
            // Hashes the UTF-8 bytes of OuterXml, so this signature covers the document's exact
            // text rather than the canonicalized form SignedXml uses.
            var newDataBytes = Encoding.UTF8.GetBytes(xmlDoc.OuterXml);
            var hashBytes = signer.ComputeHash(newDataBytes);
            // SignHash needs the hash algorithm's OID, here SHA1's, to build the signature.
            return provider.SignHash(hashBytes, CryptoConfig.MapNameToOID("SHA1"));
        }

        /// <summary>
        /// Xml document signing
        /// </summary>
        public static XmlDocument RSASign(this XmlDocument xmlDoc, string privateKey)
        {
            var provider = new RSACryptoServiceProvider();
            provider.FromXmlString(privateKey);
            var signedXml = new SignedXml(xmlDoc) { SigningKey = provider };
            var reference = new Reference();
            // An empty Uri references the whole document; the enveloped transform leaves the
            // Signature element out of the digest, so appending it below keeps the signature
            // valid.
            reference.Uri = "";
            var env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);
            signedXml.AddReference(reference);
            signedXml.ComputeSignature();
            var keyinfo = signedXml.GetXml();
            var encript = signedXml.EncryptedXml;
            var bname = signedXml.SignatureValue;
            var bbname = ByteArraySign(xmlDoc, privateKey);
            // Both signatures go only to the console; ByteArraySign ran on the document before the
            // Signature element was added.
            ShowArray(bname);
            ShowArray(bbname);
            // GetXml builds the Signature element in another document, and ImportNode copies it
            // into xmlDoc because AppendChild rejects nodes owned by a different document.
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(keyinfo, true));
            return xmlDoc;
        }
        
        /// <summary>
        /// Xml document certification
        /// </summary>
        public static bool RSAVerify(this XmlDocument Doc, string publicKey)
        {
            var provider = new RSACryptoServiceProvider();
            provider.FromXmlString(publicKey);
            var SignedXml = new SignedXml(Doc);
            // Matches elements by the name Signature, as in the unprefixed element RSASign
            // appends.
            var NodeList = Doc.GetElementsByTagName("Signature");

            if (NodeList.Count <= 0)
            {
                throw new CryptographicException("Verification failed: No Signature was found in the document.");
            }

            if (NodeList.Count >= 2)
            {
                throw new CryptographicException("Verification failed: More that one signature was found for the document.");
            }

            // LoadXml reads the signature's reference and value; CheckSignature recomputes the
            // digest over Doc and returns false on a mismatch instead of throwing.
            SignedXml.LoadXml((XmlElement)NodeList[0]);
            return SignedXml.CheckSignature(provider);
           
        }
    }
}
