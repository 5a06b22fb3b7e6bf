// Stand-in for the licensing web service (Service1.asmx), for development and tests.
// A SOAP 1.1 server on loopback that answers the web methods of the proxy
// WebServiceClient.WebReference.Service1 (document/literal, wrapped, namespace http://tempuri.org/).
//   mono LicensingService.exe --url http://127.0.0.1:55355/Service1.asmx --state <folder> [--binaries <folder>]
// It keeps owners, codewords, sessions, stations, licence records and product codes in JSON files in the
// --state folder (see State.cs), "mails" codewords as lines of <state>/mail.log, serves GetCommonBinaries
// from the --binaries folder, and refuses with a SOAP fault every web method that would issue, extend,
// activate, bind or deliver licence material or protected binaries (see Operations.cs).
// Prints one line "LicensingService stand-in listening on <url>" when it is ready (and nothing more on
// stdout; each call is logged as a line of <state>/requests.log); runs until killed.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LicensingService
{
    public static class Program
    {
        const string Usage =
            "usage: LicensingService.exe --url http://127.0.0.1:55355/Service1.asmx --state <folder> [--binaries <folder>]";

        static int Main(string[] args)
        {
            string url = null, state = null, binaries = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") url = args[i + 1];
                else if (args[i] == "--state") state = args[i + 1];
                else if (args[i] == "--binaries") binaries = args[i + 1];
                else { Console.Error.WriteLine(Usage); return 2; }
            }
            if (args.Length % 2 != 0 || url == null || state == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.Scheme != "http")
            {
                Console.Error.WriteLine("--url must be an absolute http URL: " + url);
                return 2;
            }
            // Loopback only: this is a development and test stand-in.
            if (!(uri.Host == "127.0.0.1" || uri.Host == "localhost"))
            {
                Console.Error.WriteLine("--url must name 127.0.0.1 or localhost: " + url);
                return 2;
            }

            var store = new StateStore(state);
            store.Initialize();
            var operations = new Operations(store, binaries);

            var listener = new HttpListener();
            var prefix = "http://" + uri.Host + ":" + uri.Port + "/";
            listener.Prefixes.Add(prefix);
            // The program's default URL setting says localhost, and HttpListener matches the Host header.
            if (uri.Host == "127.0.0.1") listener.Prefixes.Add(prefix.Replace("127.0.0.1", "localhost"));
            listener.Start();

            Console.WriteLine("LicensingService stand-in listening on {0}", url);
            Console.Out.Flush();

            var path = uri.AbsolutePath;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException e)
                {
                    Console.Error.WriteLine(e.Message);
                    return 1;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context, path, operations));
            }
        }

        static void Serve(HttpListenerContext context, string path, Operations operations)
        {
            try
            {
                var request = context.Request;
                if (!string.Equals(request.Url.AbsolutePath, path, StringComparison.OrdinalIgnoreCase))
                {
                    Write(context.Response, 404, "text/plain; charset=utf-8", "Not found: " + request.Url.AbsolutePath);
                    return;
                }
                if (request.HttpMethod == "GET")
                {
                    Write(context.Response, 200, "text/plain; charset=utf-8",
                        "Licensing web service stand-in (SOAP 1.1, document/literal, http://tempuri.org/). Operations: "
                        + string.Join(", ", Operations.Names) + Environment.NewLine);
                    return;
                }
                if (request.HttpMethod != "POST")
                {
                    Write(context.Response, 405, "text/plain; charset=utf-8", "POST a SOAP 1.1 envelope");
                    return;
                }

                string body;
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                SoapReply reply;
                string operation = null;
                try
                {
                    string argument;
                    Soap.ReadRequest(body, request.Headers["SOAPAction"], out operation, out argument);
                    reply = operations.Invoke(operation, argument);
                }
                catch (SoapFault fault)
                {
                    reply = SoapReply.FromFault(fault);
                }
                catch (Exception e)
                {
                    reply = SoapReply.FromFault(new SoapFault("ApplicationException", "Internal error of the stand-in: " + e.Message, e.ToString()));
                }

                // One line per call in <state>/requests.log (not on stdout, which a test may stop reading).
                operations.LogRequest(string.Format("{0:o}\t{1}\t{2}", DateTime.UtcNow, operation ?? "?",
                    reply.Fault == null ? "ok" : "fault " + reply.Fault.Actor + ": " + reply.Fault.Text));

                if (reply.Fault != null)
                {
                    Write(context.Response, 500, "text/xml; charset=utf-8", Soap.FaultEnvelope(reply.Fault));
                }
                else
                {
                    Write(context.Response, 200, "text/xml; charset=utf-8", Soap.ResponseEnvelope(operation, reply.Value));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
            }
        }

        static void Write(HttpListenerResponse response, int status, string contentType, string text)
        {
            var bytes = new UTF8Encoding(false).GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
