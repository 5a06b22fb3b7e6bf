// Stand-in for the licensing web service, for development and tests: its state, kept as JSON files in
// the --state folder and read again on every request (so a restart, or a test that edits a file, is
// seen at once):
//   owners.json         [{ id, email, passwordHash (base64), codewordHash (base64 SHA-256 of the codeword
//                          Guid's bytes, or null), registered }]
//   sessions.json       [{ token, ownerId, machineId, created }]
//   stations.json       [{ id, ownerId, fingerprint, alias, isVirtual, registered }]
//   licences.json       [{ id, ownerId, dongleId, stationFprint, stationAlias, created, updated,
//                          products: [{ code, product, activated, expires }] }]
//   product-codes.json  [{ code (32 hex digits), product (number), name, usedBy (key number, 0 = unused) }]
//                        seeded with SeedProductCodes when the file is missing
//   licence-files/      licence files kept for a key, named <key number> or <key number>.<ext>
//   mail.log            the "mails": one line per codeword sent,
//                        <UTC time ISO 8601> TAB to=<e-mail> TAB kind=<registration|codeword|restore> TAB codeword=<Guid>
//   requests.log        one line per call: <UTC time> TAB <web method> TAB ok | fault <actor>: <message>
// Dates are ISO 8601 UTC strings ("o" format).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace LicensingService
{
    [DataContract]
    public sealed class OwnerRecord
    {
        [DataMember(Name = "id", Order = 0)] public string Id { get; set; }
        [DataMember(Name = "email", Order = 1)] public string Email { get; set; }
        [DataMember(Name = "passwordHash", Order = 2)] public string PasswordHash { get; set; }
        [DataMember(Name = "codewordHash", Order = 3)] public string CodewordHash { get; set; }
        [DataMember(Name = "registered", Order = 4)] public string Registered { get; set; }
    }

    [DataContract]
    public sealed class SessionRecord
    {
        [DataMember(Name = "token", Order = 0)] public string Token { get; set; }
        [DataMember(Name = "ownerId", Order = 1)] public string OwnerId { get; set; }
        [DataMember(Name = "machineId", Order = 2)] public string MachineId { get; set; }
        [DataMember(Name = "created", Order = 3)] public string Created { get; set; }
    }

    [DataContract]
    public sealed class StationRecord
    {
        [DataMember(Name = "id", Order = 0)] public string Id { get; set; }
        [DataMember(Name = "ownerId", Order = 1)] public string OwnerId { get; set; }
        [DataMember(Name = "fingerprint", Order = 2)] public string Fingerprint { get; set; }
        [DataMember(Name = "alias", Order = 3)] public string Alias { get; set; }
        [DataMember(Name = "isVirtual", Order = 4)] public bool IsVirtual { get; set; }
        [DataMember(Name = "registered", Order = 5)] public string Registered { get; set; }
    }

    [DataContract]
    public sealed class LicenceProductRecord
    {
        [DataMember(Name = "code", Order = 0)] public string Code { get; set; }
        [DataMember(Name = "product", Order = 1)] public long Product { get; set; }
        [DataMember(Name = "activated", Order = 2)] public string Activated { get; set; }
        [DataMember(Name = "expires", Order = 3)] public string Expires { get; set; }
    }

    [DataContract]
    public sealed class LicenceRecord
    {
        [DataMember(Name = "id", Order = 0)] public string Id { get; set; }
        [DataMember(Name = "ownerId", Order = 1)] public string OwnerId { get; set; }
        [DataMember(Name = "dongleId", Order = 2)] public long DongleId { get; set; }
        [DataMember(Name = "stationFprint", Order = 3)] public string StationFprint { get; set; }
        [DataMember(Name = "stationAlias", Order = 4)] public string StationAlias { get; set; }
        [DataMember(Name = "created", Order = 5)] public string Created { get; set; }
        [DataMember(Name = "updated", Order = 6)] public string Updated { get; set; }
        [DataMember(Name = "products", Order = 7)] public List<LicenceProductRecord> Products { get; set; }
    }

    [DataContract]
    public sealed class ProductCodeRecord
    {
        [DataMember(Name = "code", Order = 0)] public string Code { get; set; }
        [DataMember(Name = "product", Order = 1)] public long Product { get; set; }
        [DataMember(Name = "name", Order = 2)] public string Name { get; set; }
        [DataMember(Name = "usedBy", Order = 3)] public long UsedBy { get; set; }
    }

    /// <summary>All records, as read from the state folder for one request.</summary>
    public sealed class State
    {
        public List<OwnerRecord> Owners;
        public List<SessionRecord> Sessions;
        public List<StationRecord> Stations;
        public List<LicenceRecord> Licences;
        public List<ProductCodeRecord> ProductCodes;
    }

    public sealed class StateStore
    {
        public const string OwnersFile = "owners.json";
        public const string SessionsFile = "sessions.json";
        public const string StationsFile = "stations.json";
        public const string LicencesFile = "licences.json";
        public const string ProductCodesFile = "product-codes.json";
        public const string LicenceFilesFolder = "licence-files";
        public const string MailLog = "mail.log";
        public const string RequestLog = "requests.log";

        /// <summary>
        /// Product codes written into a new state folder, for tests and development: 32 hexadecimal
        /// digits each, with the product number they license (the numbers of stubs/LicenceManager/state.json's
        /// features: 1 Designer, 2 Report server).
        /// </summary>
        public static readonly ProductCodeRecord[] SeedProductCodes =
        {
            new ProductCodeRecord { Code = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7A01", Product = 1, Name = "Designer" },
            new ProductCodeRecord { Code = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7A02", Product = 1, Name = "Designer" },
            new ProductCodeRecord { Code = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7A03", Product = 1, Name = "Designer" },
            new ProductCodeRecord { Code = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7B01", Product = 2, Name = "Report server" },
            new ProductCodeRecord { Code = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7B02", Product = 2, Name = "Report server" },
        };

        private readonly object _gate = new object();

        public string Folder { get; private set; }

        public StateStore(string folder)
        {
            Folder = Path.GetFullPath(folder);
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        /// <summary>Creates the folder and every missing file; seeds the product codes.</summary>
        public void Initialize()
        {
            Directory.CreateDirectory(Folder);
            Directory.CreateDirectory(PathOf(LicenceFilesFolder));
            if (!File.Exists(PathOf(ProductCodesFile)))
            {
                Save(ProductCodesFile, new List<ProductCodeRecord>(SeedProductCodes));
            }
            foreach (var name in new[] { OwnersFile, SessionsFile, StationsFile, LicencesFile })
            {
                if (!File.Exists(PathOf(name))) File.WriteAllText(PathOf(name), "[]");
            }
            if (!File.Exists(PathOf(MailLog))) File.WriteAllText(PathOf(MailLog), string.Empty);
        }

        /// <summary>
        /// Runs one request on the state: reads every file, runs the action, and writes every file back
        /// when the action returns normally (a refusal changes nothing). Requests run one at a time.
        /// </summary>
        public T Transact<T>(Func<State, T> action)
        {
            lock (_gate)
            {
                var state = new State
                {
                    Owners = Load<OwnerRecord>(OwnersFile),
                    Sessions = Load<SessionRecord>(SessionsFile),
                    Stations = Load<StationRecord>(StationsFile),
                    Licences = Load<LicenceRecord>(LicencesFile),
                    ProductCodes = Load<ProductCodeRecord>(ProductCodesFile),
                };
                var result = action(state);
                Save(OwnersFile, state.Owners);
                Save(SessionsFile, state.Sessions);
                Save(StationsFile, state.Stations);
                Save(LicencesFile, state.Licences);
                Save(ProductCodesFile, state.ProductCodes);
                return result;
            }
        }

        /// <summary>Appends one mail line to mail.log.</summary>
        public void Mail(string email, string kind, Guid codeword)
        {
            lock (_gate)
            {
                File.AppendAllText(PathOf(MailLog),
                    string.Format("{0:o}\tto={1}\tkind={2}\tcodeword={3:D}\n", DateTime.UtcNow, email, kind, codeword),
                    new UTF8Encoding(false));
            }
        }

        /// <summary>Appends one line to requests.log (the stand-in's record of the calls it answered).</summary>
        public void Log(string line)
        {
            lock (_gate)
            {
                File.AppendAllText(PathOf(RequestLog), line + "\n", new UTF8Encoding(false));
            }
        }

        private List<T> Load<T>(string name)
        {
            var path = PathOf(name);
            if (!File.Exists(path)) return new List<T>();
            var bytes = File.ReadAllBytes(path);
            if (bytes.Length == 0) return new List<T>();
            using (var stream = new MemoryStream(bytes))
            {
                return (List<T>)new DataContractJsonSerializer(typeof(List<T>)).ReadObject(stream) ?? new List<T>();
            }
        }

        private void Save<T>(string name, List<T> items)
        {
            var path = PathOf(name);
            var temp = path + ".tmp";
            using (var stream = File.Create(temp))
            using (var writer = JsonReaderWriterFactory.CreateJsonWriter(stream, new UTF8Encoding(false), false, true, "  "))
            {
                new DataContractJsonSerializer(typeof(List<T>)).WriteObject(writer, items);
                writer.Flush();
            }
            if (File.Exists(path)) File.Delete(path);
            File.Move(temp, path);
        }
    }
}
