// Stand-in for the local licence-manager service, for development and tests.
// Serves GET /keys and GET /features over HTTP and the named-pipe commands, all from its state file,
// which it reads again on every request.
//   mono LicenceManager.exe --state <state.json> --pipe <pipeName> --url http://127.0.0.1:5171/ [--context <the program's context.json>]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

namespace LicenceManager
{
    [DataContract]
    public class Connection
    {
        [DataMember] public string id { get; set; }
        [DataMember] public string user { get; set; }
        [DataMember] public string host { get; set; }
        [DataMember] public string ip { get; set; }
    }

    [DataContract]
    public class KeyFeature
    {
        [DataMember] public string number { get; set; }
        [DataMember] public string activated { get; set; }
        [DataMember] public string updated { get; set; }
        [DataMember] public string expires { get; set; }
        [DataMember] public string max { get; set; }
        [DataMember] public string used { get; set; }
        [DataMember] public List<Connection> connections { get; set; }
    }

    [DataContract]
    public class Key
    {
        [DataMember] public string number { get; set; }
        [DataMember] public string type { get; set; }
        [DataMember] public string created { get; set; }
        [DataMember] public string updated { get; set; }
        [DataMember] public string expires { get; set; }
        [DataMember] public string until { get; set; }
        [DataMember] public string status_code { get; set; }
        [DataMember] public string status_message { get; set; }
        [DataMember] public List<KeyFeature> features { get; set; }
    }

    [DataContract]
    public class Feature
    {
        [DataMember] public string number { get; set; }
        [DataMember] public string name { get; set; }
        [DataMember] public string index { get; set; }
    }

    [DataContract]
    public class Context
    {
        [DataMember] public string email { get; set; }
        [DataMember] public byte[] password { get; set; }
        [DataMember] public string hostid { get; set; }
    }

    [DataContract]
    public class State
    {
        [DataMember] public List<Key> keys { get; set; }
        [DataMember] public List<Feature> features { get; set; }
        [DataMember] public string path { get; set; }   // licence directory (/path)
        [DataMember] public string ext { get; set; }    // extension file (/find_ext)
    }

    static class Program
    {
        static string _stateFile;
        static readonly object _lock = new object();

        static int Main(string[] args)
        {
            string pipe = null, url = null, context = null;
            for (int i = 0; i + 1 < args.Length; i += 2) {
                if (args[i] == "--state") _stateFile = args[i + 1];
                else if (args[i] == "--pipe") pipe = args[i + 1];
                else if (args[i] == "--url") url = args[i + 1];
                else if (args[i] == "--context") context = args[i + 1];
            }
            if (_stateFile == null || pipe == null || url == null) {
                Console.Error.WriteLine("usage: LicenceManager.exe --state <state.json> --pipe <pipeName> --url http://127.0.0.1:5171/");
                return 2;
            }
            if (!url.EndsWith("/")) url += "/";
            if (context != null) WriteFingerprint(context);

            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            // The program's default mgrurl says localhost, and HttpListener matches the Host header.
            if (new Uri(url).Host == "127.0.0.1") listener.Prefixes.Add(url.Replace("127.0.0.1", "localhost"));
            listener.Start();
            new Thread(() => ServeHttp(listener, new Uri(url).AbsolutePath)) { IsBackground = true }.Start();

            Console.WriteLine("LicenceManager stand-in listening on {0} and pipe {1}", url, pipe);
            ServePipe(pipe);
            return 0;
        }

        static void ServeHttp(HttpListener listener, string basePath)
        {
            while (true) {
                var context = listener.GetContext();
                try {
                    string path = context.Request.Url.AbsolutePath;
                    byte[] body = null;
                    if (context.Request.HttpMethod == "GET" && path == basePath + "keys") body = ToJson(Load().keys ?? new List<Key>());
                    else if (context.Request.HttpMethod == "GET" && path == basePath + "features") body = ToJson(Load().features ?? new List<Feature>());

                    if (body == null) {
                        context.Response.StatusCode = 404;
                    } else {
                        context.Response.ContentType = "application/json; charset=utf-8";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                } catch (Exception e) {
                    Console.Error.WriteLine(e.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        // One request per connection: read one line, write the reply, flush, close.
        // The next server instance is made before the current one closes, so the pipe never vanishes.
        static void ServePipe(string name)
        {
            var server = NewServer(name);
            while (true) {
                server.WaitForConnection();
                var next = NewServer(name);
                try {
                    string command = new StreamReader(server).ReadLine();
                    if (command != null) {
                        var writer = new StreamWriter(server, new UTF8Encoding(false));
                        writer.Write(Reply(command.Trim()));
                        writer.Flush();
                    }
                } catch (IOException e) {
                    Console.Error.WriteLine(e.Message);
                }
                server.Dispose();
                server = next;
            }
        }

        static NamedPipeServerStream NewServer(string name)
        {
            return new NamedPipeServerStream(name, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
        }

        static string Reply(string command)
        {
            var state = Load();
            if (command == "/refresh") {
                var text = new StringBuilder();
                foreach (var key in state.keys ?? new List<Key>()) {
                    var numbers = new List<string>();
                    foreach (var feature in key.features ?? new List<KeyFeature>()) numbers.Add(feature.number);
                    text.AppendFormat("key {0} type {1} features {2}\n", key.number, key.type, string.Join(",", numbers));
                }
                return text.ToString();
            }
            if (command.StartsWith("/remove ")) {
                string id = command.Substring("/remove ".Length).Trim();
                lock (_lock) {
                    state = Load();
                    int removed = (state.keys ?? new List<Key>()).RemoveAll(k => k.number == id);
                    if (removed == 0) return "key " + id + " not found";
                    Save(state);
                }
                return "key " + id + " removed";
            }
            if (command == "/find_ext") return string.IsNullOrEmpty(state.ext) ? "unknown command: no extension" : state.ext;
            if (command == "/path") return state.path ?? string.Empty;
            return "unknown command";
        }

        // The manager computes this station's fingerprint and leaves it for the program in its
        // context.json (hostid); here it is the machine's id, else its name.
        static void WriteFingerprint(string contextFile)
        {
            var serializer = new DataContractJsonSerializer(typeof(Context));
            var context = File.Exists(contextFile) ? (Context)serializer.ReadObject(new MemoryStream(File.ReadAllBytes(contextFile))) : new Context();
            if (context.hostid != null) return;
            context.hostid = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim().ToUpperInvariant() : Environment.MachineName.ToUpperInvariant();
            File.WriteAllBytes(contextFile, ToJson(context));
        }

        static State Load()
        {
            lock (_lock) {
                using (var stream = File.OpenRead(_stateFile)) {
                    return (State)new DataContractJsonSerializer(typeof(State)).ReadObject(stream);
                }
            }
        }

        static void Save(State state)
        {
            File.WriteAllBytes(_stateFile, ToJson(state));
        }

        static byte[] ToJson(object value)
        {
            var stream = new MemoryStream();
            new DataContractJsonSerializer(value.GetType()).WriteObject(stream, value);
            return stream.ToArray();
        }
    }
}
