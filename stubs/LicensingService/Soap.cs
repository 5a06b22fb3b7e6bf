// Stand-in for the licensing web service, for development and tests: the SOAP 1.1 envelope it reads
// and the wrapped document/literal replies and faults it writes, in the form the proxy
// WebServiceClient.WebReference.Service1 (a SoapHttpClientProtocol) and the program's
// CommandPattern.SoapExceptionConverter expect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace LicensingService
{
    /// <summary>A file in a reply: the proxy's WebFileOutput (Name, Buffer as base64, Length).</summary>
    public sealed class FileItem
    {
        public string Name;
        public byte[] Buffer;
    }

    /// <summary>
    /// A refusal. Written as faultcode soap:Server, faultstring
    /// "System.Web.Services.Protocols.SoapException: &lt;Text&gt; ---&gt; System.&lt;Actor&gt;: &lt;Text&gt;"
    /// and faultactor = Actor, a key of the program's CommandPattern.ExceptionFactory, so that
    /// SoapExceptionConverter turns it into that exception with the message Text.
    /// </summary>
    public sealed class SoapFault : Exception
    {
        public const string ApplicationException = "ApplicationException";
        public const string ArgumentException = "ArgumentException";

        public readonly string Actor;
        public readonly string Text;
        public readonly string More;

        public SoapFault(string actor, string text, string more = null) : base(text)
        {
            Actor = actor;
            // The converter cuts the message at the first " ---> " and at the first occurrence of the
            // actor's name, so neither may appear inside the text.
            Text = (text ?? string.Empty).Replace(" ---> ", " - ").Replace(actor, actor.Replace("Exception", " exception"));
            More = more;
        }
    }

    public sealed class SoapReply
    {
        public object Value;        // string, bool, FileItem, FileItem[] or null
        public SoapFault Fault;

        public static SoapReply Of(object value) { return new SoapReply { Value = value }; }
        public static SoapReply FromFault(SoapFault fault) { return new SoapReply { Fault = fault }; }
    }

    public static class Soap
    {
        public const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string ServiceNs = "http://tempuri.org/";
        public const string Header = "System.Web.Services.Protocols.SoapException: ";
        public const string Delimiter = " ---> ";

        /// <summary>
        /// Finds the operation (the local name of the first element in soap:Body, else the last segment
        /// of SOAPAction) and its one argument (the text of the first child element of the operation
        /// element; null when there is none).
        /// </summary>
        public static void ReadRequest(string body, string soapAction, out string operation, out string argument)
        {
            operation = null;
            argument = null;
            var action = (soapAction ?? string.Empty).Trim().Trim('"');
            if (action.Length > 0) operation = action.Substring(action.LastIndexOf('/') + 1);

            var doc = new XmlDocument { XmlResolver = null };
            try
            {
                using (var reader = XmlReader.Create(new StringReader(body ?? string.Empty),
                    new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    doc.Load(reader);
                }
            }
            catch (XmlException e)
            {
                throw new SoapFault(SoapFault.ArgumentException, "The request is not a SOAP envelope: " + e.Message);
            }

            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", EnvelopeNs);
            var bodyElement = doc.SelectSingleNode("/soap:Envelope/soap:Body", ns) as XmlElement;
            if (bodyElement == null)
            {
                throw new SoapFault(SoapFault.ArgumentException, "The request is not a SOAP 1.1 envelope (no soap:Body)");
            }

            XmlElement op = null;
            foreach (XmlNode n in bodyElement.ChildNodes)
            {
                if (n is XmlElement) { op = (XmlElement)n; break; }
            }
            if (op != null)
            {
                operation = op.LocalName;
                foreach (XmlNode n in op.ChildNodes)
                {
                    var e = n as XmlElement;
                    if (e == null) continue;
                    var nil = e.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance");
                    argument = nil == "true" || nil == "1" ? null : e.InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(operation))
            {
                throw new SoapFault(SoapFault.ArgumentException, "The request names no operation");
            }
        }

        /// <summary>&lt;OpResponse xmlns="http://tempuri.org/"&gt;&lt;OpResult&gt;…&lt;/OpResult&gt;&lt;/OpResponse&gt;</summary>
        public static string ResponseEnvelope(string operation, object value)
        {
            return Envelope(w =>
            {
                w.WriteStartElement(operation + "Response", ServiceNs);
                if (value != null)
                {
                    w.WriteStartElement(operation + "Result", ServiceNs);
                    if (value is string) w.WriteString((string)value);
                    else if (value is bool) w.WriteString((bool)value ? "true" : "false");
                    else if (value is FileItem) WriteFile(w, (FileItem)value);
                    else if (value is IEnumerable<FileItem>)
                    {
                        foreach (var f in (IEnumerable<FileItem>)value)
                        {
                            w.WriteStartElement("WebFileOutput", ServiceNs);
                            WriteFile(w, f);
                            w.WriteEndElement();
                        }
                    }
                    else throw new InvalidOperationException("Unsupported result type " + value.GetType());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            });
        }

        static void WriteFile(XmlWriter w, FileItem f)
        {
            var buffer = f.Buffer ?? new byte[0];
            w.WriteElementString("Name", ServiceNs, f.Name);
            w.WriteStartElement("Buffer", ServiceNs);
            w.WriteBase64(buffer, 0, buffer.Length);
            w.WriteEndElement();
            w.WriteElementString("Length", ServiceNs, buffer.Length.ToString());
        }

        public static string FaultString(SoapFault fault)
        {
            var more = "System." + fault.Actor + ": " + fault.Text;
            return Header + fault.Text + Delimiter + more;
        }

        public static string FaultEnvelope(SoapFault fault)
        {
            return Envelope(w =>
            {
                w.WriteStartElement("soap", "Fault", EnvelopeNs);
                w.WriteElementString("faultcode", "soap:Server");
                w.WriteElementString("faultstring", FaultString(fault));
                w.WriteElementString("faultactor", fault.Actor);
                w.WriteStartElement("detail");
                if (!string.IsNullOrEmpty(fault.More))
                {
                    w.WriteElementString("more", fault.More);
                }
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        static string Envelope(Action<XmlWriter> writeBody)
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(new StringWriterUtf8(sb), new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", EnvelopeNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", EnvelopeNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return sb.ToString();
        }

        sealed class StringWriterUtf8 : StringWriter
        {
            public StringWriterUtf8(StringBuilder sb) : base(sb) { }
            public override Encoding Encoding { get { return new UTF8Encoding(false); } }
        }
    }
}
