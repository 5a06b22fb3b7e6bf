// Stand-in for the licensing web service, for development and tests: its web methods. Each takes the
// DataContract XML of one of the program's request classes (read with the program's own
// DatatypeExtensions.DatatypeSerializer) and answers a string of DataContract XML, a bool, or files.
//
// Licence material and protected binaries are never issued: the methods in Refused always answer a
// SOAP fault (actor ApplicationException), whatever the request, the state, the date or the settings.
// The others work on the state (State.cs). Refusals of a request (wrong password, unknown owner, unknown
// key, bad codeword, ...) are faults with actor ApplicationException; a request that cannot be read is
// a fault with actor ArgumentException.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using CommandPattern;
using CommandPattern.Commands;
using CommandPattern.Queries;
using DataContracts;
using DatatypeExtensions;

namespace LicensingService
{
    public sealed class Operations
    {
        /// <summary>
        /// Web methods that would issue, extend, activate, bind or deliver licence material or protected
        /// binaries. They are refused before their request is even read.
        /// </summary>
        public static readonly string[] Refused =
        {
            "ActivateDongleLicence", "BindLicenceCommand", "BuildProtectedDll", "BuildProtectedDllV2",
            "DownloadDongleFile", "DownloadLicenceFile", "DownloadLicenceFileList", "ExtendLicenceLease",
            "ExtendLicenceLeaseV2", "GetLicenceManagerBinaryFile", "GetUserBinaryList", "GetUserBinaryListV2",
            "PublishLicenceFile", "PublishLicenceFileV2",
        };

        private readonly Dictionary<string, Func<string, object>> _served;
        private readonly StateStore _store;
        private readonly string _binaries;

        public static IEnumerable<string> Names
        {
            get { return new Operations(null, null)._served.Keys.Concat(Refused).OrderBy(n => n, StringComparer.Ordinal); }
        }

        public Operations(StateStore store, string binariesFolder)
        {
            _store = store;
            _binaries = string.IsNullOrEmpty(binariesFolder) ? null : Path.GetFullPath(binariesFolder);
            _served = new Dictionary<string, Func<string, object>>(StringComparer.Ordinal)
            {
                { "RegisterClient", a => RegisterClient(Read<RegisterOwnerCommand>("RegisterClient", a)) },
                { "SendCodeword", a => SendCodeword(Read<SendCodewordCommand>("SendCodeword", a)) },
                { "RestorePassword", a => RestorePassword(Read<RestorePasswordCommand>("RestorePassword", a)) },
                { "ResetPassword", a => ResetPassword(Read<ResetPasswordCommand>("ResetPassword", a)) },
                { "Login", a => Login(Read<AuthenticateSessionQuery>("Login", a)) },
                { "Logout", a => Logout(Read<TerminateSessionCommand>("Logout", a)) },
                { "CheckProductCode", a => CheckProductCode(Read<CheckProductCodeQuery>("CheckProductCode", a)) },
                { "CheckWorkstationQuery", a => CheckWorkstation(Read<CheckWorkstationQuery>("CheckWorkstationQuery", a)) },
                { "RegisterStation", a => RegisterStation(Read<RegisterWorkstationCommand>("RegisterStation", a)) },
                { "RegisterLicence", a => RegisterLicence(Read<CreateLicenceCommand>("RegisterLicence", a)) },
                { "UpdateLicence", a => UpdateLicence(Read<UpdateLicenceCommand>("UpdateLicence", a)) },
                { "UnbindLicenceCommand", a => Unbind(Read<UnbindLicenceCommand>("UnbindLicenceCommand", a)) },
                { "LoadLicenceListQuery", a => LoadLicenceList(Read<SelectAllLicencesByUserQuery>("LoadLicenceListQuery", a)) },
                { "LoadLicenceListQueryV2", a => LoadLicenceListV2(Read<SelectAllLicencesByUserQueryV2>("LoadLicenceListQueryV2", a)) },
                { "DeleteLicenceFileCommand", a => DeleteLicenceFile(Read<DeleteLicenceFileCommand>("DeleteLicenceFileCommand", a)) },
                { "GetCommonBinaries", a => GetCommonBinaries(Read<GetCommonBinariesQuery>("GetCommonBinaries", a)) },
                { "GetVersion", a => "LicensingService stand-in " + typeof(Operations).Assembly.GetName().Version },
                { "CheckEndpoint", a => true },
                // No program update is ever offered: a CheckForUpdateQueryResult without Value.
                { "CheckDownload", a => DatatypeSerializer.Serialize(new CheckForUpdateQueryResult()) },
            };
        }

        public void LogRequest(string line)
        {
            _store.Log(line);
        }

        public SoapReply Invoke(string operation, string argument)
        {
            if (Refused.Contains(operation))
            {
                throw Refuse(operation + " refused: this licensing server stand-in never issues, extends, activates, "
                    + "binds or delivers licence material or protected binaries");
            }
            Func<string, object> serve;
            if (!_served.TryGetValue(operation, out serve))
            {
                throw new SoapFault(SoapFault.ArgumentException, "Unknown web method: " + operation);
            }
            return SoapReply.Of(serve(argument));
        }

        // ------------------------------------------------------------------ owners and codewords

        private bool RegisterClient(RegisterOwnerCommand cmd)
        {
            var email = Email(cmd.Owner == null ? null : cmd.Owner.Email);
            var hash = cmd.Owner == null ? null : cmd.Owner.PasswordHash;
            if (hash == null || hash.Length == 0) throw BadRequest("RegisterClient needs the owner's password hash");
            var codeword = Guid.NewGuid();
            _store.Transact(s =>
            {
                if (FindOwner(s, email) != null) throw Refuse("An owner with e-mail " + email + " is already registered");
                s.Owners.Add(new OwnerRecord
                {
                    Id = Guid.NewGuid().ToString(),
                    Email = email,
                    PasswordHash = Convert.ToBase64String(hash),
                    CodewordHash = CodewordHash(codeword),
                    Registered = Now(),
                });
                return true;
            });
            _store.Mail(email, "registration", codeword);
            return true;
        }

        private bool SendCodeword(SendCodewordCommand cmd)
        {
            var email = Email(!string.IsNullOrWhiteSpace(cmd.Email) ? cmd.Email : cmd.Creds == null ? null : cmd.Creds.Email);
            return NewCodeword(email, "codeword");
        }

        private bool RestorePassword(RestorePasswordCommand cmd)
        {
            var email = Email(cmd.Owner != null ? cmd.Owner.Email : cmd.Creds == null ? null : cmd.Creds.Email);
            return NewCodeword(email, "restore");
        }

        /// <summary>Gives the owner a new codeword (the old one stops working) and mails it.</summary>
        private bool NewCodeword(string email, string kind)
        {
            var codeword = Guid.NewGuid();
            _store.Transact(s =>
            {
                var owner = FindOwner(s, email);
                if (owner == null) throw Refuse("No owner is registered with e-mail " + email);
                owner.CodewordHash = CodewordHash(codeword);
                return true;
            });
            _store.Mail(email, kind, codeword);
            return true;
        }

        /// <summary>Sets a new password when CodewordHash is the SHA-256 of the owner's codeword (Guid bytes).</summary>
        private bool ResetPassword(ResetPasswordCommand cmd)
        {
            var email = Email(cmd.NewCreds == null ? null : cmd.NewCreds.Email);
            var hash = cmd.NewCreds.PasswordHash;
            if (hash == null || hash.Length == 0) throw BadRequest("ResetPassword needs the new password hash");
            return _store.Transact(s =>
            {
                var owner = FindOwner(s, email);
                if (owner == null) throw Refuse("No owner is registered with e-mail " + email);
                CheckCodeword(owner, cmd.CodewordHash);
                owner.PasswordHash = Convert.ToBase64String(hash);
                // Sessions opened with the old password end.
                s.Sessions.RemoveAll(x => x.OwnerId == owner.Id);
                return true;
            });
        }

        // ------------------------------------------------------------------ sessions

        private string Login(AuthenticateSessionQuery query)
        {
            var creds = query.UserCredentials;
            if (creds == null) throw BadRequest("Login needs UserCredentials");
            var session = new UserSession();
            _store.Transact(s =>
            {
                var owner = CheckCredentials(s, creds.Email, creds.PasswordHash);
                s.Sessions.Add(new SessionRecord
                {
                    Token = session.Id.ToString("D"),
                    OwnerId = owner.Id,
                    MachineId = query.MachineId == null ? null : query.MachineId.Value,
                    Created = Now(),
                });
                return true;
            });
            return DatatypeSerializer.Serialize(session);
        }

        private bool Logout(TerminateSessionCommand cmd)
        {
            return _store.Transact(s =>
            {
                Guid token;
                if (!Guid.TryParse(cmd.WebSessionToken ?? string.Empty, out token)) return false;
                return s.Sessions.RemoveAll(x => SameToken(x.Token, token)) > 0;
            });
        }

        // ------------------------------------------------------------------ product codes

        private string CheckProductCode(CheckProductCodeQuery query)
        {
            var result = _store.Transact(s =>
            {
                string problem;
                var code = FindUnusedCode(s, query.ProductCode, out problem);
                if (code == null)
                {
                    return new CheckProductCodeQueryResult { IsValid = false, WarningMessage = problem };
                }
                return new CheckProductCodeQueryResult
                {
                    IsValid = true,
                    Products = new List<ProductItemDTO>
                    {
                        new ProductItemDTO
                        {
                            SerialNumber = Guid.Parse(code.Code),
                            ProductId = code.Product,
                            ProductVersion = code.Product,
                            UserNumber = 1,
                        }
                    },
                };
            });
            return DatatypeSerializer.Serialize(result);
        }

        // ------------------------------------------------------------------ stations

        private string CheckWorkstation(CheckWorkstationQuery query)
        {
            var result = _store.Transact(s =>
            {
                var owner = Authenticate(s, query);
                var fingerprint = query.MachineId == null ? null : query.MachineId.Value;
                var station = s.Stations.FirstOrDefault(x => x.Fingerprint == fingerprint);
                return new CheckWorkstationQueryResult
                {
                    IsRegistered = station != null,
                    CorrectOwner = station != null && station.OwnerId == owner.Id,
                    PluginIsCached = false,
                };
            });
            return DatatypeSerializer.Serialize(result);
        }

        private bool RegisterStation(RegisterWorkstationCommand cmd)
        {
            return _store.Transact(s =>
            {
                var owner = Authenticate(s, cmd);
                var fingerprint = cmd.Station != null && !string.IsNullOrEmpty(cmd.Station.Fingerprint)
                    ? cmd.Station.Fingerprint
                    : cmd.MachineId == null ? null : cmd.MachineId.Value;
                if (string.IsNullOrEmpty(fingerprint)) throw BadRequest("RegisterStation needs the station's fingerprint");

                var station = s.Stations.FirstOrDefault(x => x.Fingerprint == fingerprint);
                if (station != null && station.OwnerId != owner.Id)
                {
                    throw Refuse("Station " + fingerprint + " is registered to another owner");
                }
                if (station == null)
                {
                    station = new StationRecord { Id = Guid.NewGuid().ToString(), OwnerId = owner.Id, Fingerprint = fingerprint, Registered = Now() };
                    s.Stations.Add(station);
                }
                if (cmd.Station != null)
                {
                    station.Alias = cmd.Station.Alias;
                    station.IsVirtual = cmd.Station.IsVirtual;
                }
                return true;
            });
        }

        // ------------------------------------------------------------------ licence records

        /// <summary>A new key record of the owner, with the product of the code; the code is used up.</summary>
        private bool RegisterLicence(CreateLicenceCommand cmd)
        {
            return _store.Transact(s =>
            {
                var owner = Authenticate(s, cmd);
                string problem;
                var code = FindUnusedCode(s, cmd.ProductCode, out problem);
                if (code == null) throw Refuse(problem);

                var dongleId = Math.Max(30000L, s.Licences.Select(x => x.DongleId).DefaultIfEmpty(0).Max()) + 1;
                var now = DateTime.UtcNow;
                s.Licences.Add(new LicenceRecord
                {
                    Id = Guid.NewGuid().ToString(),
                    OwnerId = owner.Id,
                    DongleId = dongleId,
                    Created = Iso(now),
                    Updated = Iso(now),
                    Products = new List<LicenceProductRecord> { ProductOf(code, now) },
                });
                code.UsedBy = dongleId;
                return true;
            });
        }

        /// <summary>Adds the product of the code to an existing key of the owner; the code is used up.</summary>
        private bool UpdateLicence(UpdateLicenceCommand cmd)
        {
            return _store.Transact(s =>
            {
                var owner = Authenticate(s, cmd);
                var licence = OwnersKey(s, owner, cmd.DongleId);
                string problem;
                var code = FindUnusedCode(s, cmd.ProductCode, out problem);
                if (code == null) throw Refuse(problem);

                var from = cmd.dateFrom.HasValue ? cmd.dateFrom.Value.ToUniversalTime() : DateTime.UtcNow;
                if (licence.Products == null) licence.Products = new List<LicenceProductRecord>();
                licence.Products.Add(ProductOf(code, from));
                licence.Updated = Now();
                code.UsedBy = licence.DongleId;
                return true;
            });
        }

        /// <summary>Removes the station binding of one of the owner's keys; needs the owner's codeword hash.</summary>
        private bool Unbind(UnbindLicenceCommand cmd)
        {
            return _store.Transact(s =>
            {
                var owner = Authenticate(s, cmd);
                var dongleId = cmd.DongleId != 0 ? cmd.DongleId : cmd.Licence == null ? 0 : cmd.Licence.DongleId;
                var licence = OwnersKey(s, owner, dongleId);
                CheckCodeword(owner, cmd.CodewordHash);
                if (string.IsNullOrEmpty(licence.StationFprint))
                {
                    throw Refuse("Licence of key " + dongleId + " is not yet binded to a station");
                }
                licence.StationFprint = null;
                licence.StationAlias = null;
                licence.Updated = Now();
                return true;
            });
        }

        private string LoadLicenceList(SelectAllLicencesByUserQuery query)
        {
            var list = _store.Transact(s => Licences(s, Authenticate(s, query), query.IncludeAlreadyBinded));
            return DatatypeSerializer.Serialize(list);
        }

        private string LoadLicenceListV2(SelectAllLicencesByUserQueryV2 query)
        {
            var list = _store.Transact(s => Licences(s, Authenticate(s, query), query.IncludeAlreadyBinded));
            return DatatypeSerializer.Serialize(new SelectAllLicencesByUserQueryV2Result { Value = list });
        }

        /// <summary>Deletes the licence files the state keeps for one of the owner's keys.</summary>
        private bool DeleteLicenceFile(DeleteLicenceFileCommand cmd)
        {
            var dongleId = _store.Transact(s => OwnersKey(s, Authenticate(s, cmd), cmd.DongleId).DongleId);
            var folder = _store.PathOf(StateStore.LicenceFilesFolder);
            if (Directory.Exists(folder))
            {
                foreach (var file in Directory.GetFiles(folder))
                {
                    var name = Path.GetFileName(file);
                    if (name == dongleId.ToString(CultureInfo.InvariantCulture)
                        || name.StartsWith(dongleId.ToString(CultureInfo.InvariantCulture) + ".", StringComparison.Ordinal))
                    {
                        File.Delete(file);
                    }
                }
            }
            return true;
        }

        // ------------------------------------------------------------------ common binaries

        /// <summary>
        /// The files of the --binaries folder (top level) that the request does not list, or lists with
        /// an older version. A file's version is its line "name=version" in the folder's versions.txt,
        /// else its ProductVersion; a version that is not a dotted number is newer when it differs.
        /// </summary>
        private FileItem[] GetCommonBinaries(GetCommonBinariesQuery query)
        {
            if (_binaries == null || !Directory.Exists(_binaries)) return new FileItem[0];

            var overrides = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var versionsFile = Path.Combine(_binaries, "versions.txt");
            if (File.Exists(versionsFile))
            {
                foreach (var line in File.ReadAllLines(versionsFile))
                {
                    var eq = line.IndexOf('=');
                    if (eq > 0) overrides[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }

            var local = (query.LocalFiles ?? new List<FileVersion>())
                .Where(f => f != null && !string.IsNullOrEmpty(f.Name))
                .GroupBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First().Version, StringComparer.OrdinalIgnoreCase);

            var result = new List<FileItem>();
            foreach (var path in Directory.GetFiles(_binaries).OrderBy(p => p, StringComparer.Ordinal))
            {
                var name = Path.GetFileName(path);
                if (string.Equals(name, "versions.txt", StringComparison.OrdinalIgnoreCase)) continue;

                string serverVersion;
                if (!overrides.TryGetValue(name, out serverVersion))
                {
                    serverVersion = SafeProductVersion(path);
                }
                string localVersion;
                if (local.TryGetValue(name, out localVersion) && !IsNewer(serverVersion, localVersion)) continue;

                result.Add(new FileItem { Name = name, Buffer = File.ReadAllBytes(path) });
            }
            return result.ToArray();
        }

        private static string SafeProductVersion(string path)
        {
            try { return FileVersionInfo.GetVersionInfo(path).ProductVersion; }
            catch { return null; }
        }

        private static bool IsNewer(string server, string local)
        {
            if (string.IsNullOrEmpty(server)) return false;
            if (string.IsNullOrEmpty(local)) return true;
            Version s, l;
            if (Version.TryParse(server, out s) && Version.TryParse(local, out l)) return s > l;
            return !string.Equals(server, local, StringComparison.Ordinal);
        }

        // ------------------------------------------------------------------ helpers

        private static T Read<T>(string operation, string argument) where T : class
        {
            if (string.IsNullOrEmpty(argument))
            {
                throw BadRequest(operation + " needs a request (" + typeof(T).FullName + ")");
            }
            try
            {
                var request = DatatypeSerializer.Deserialize<T>(argument);
                if (request == null) throw BadRequest(operation + ": the request is empty");
                return request;
            }
            catch (SoapFault)
            {
                throw;
            }
            catch (Exception e)
            {
                var inner = e;
                while (inner.InnerException != null) inner = inner.InnerException;
                throw BadRequest(operation + ": the request could not be read as " + typeof(T).FullName + ": " + inner.Message);
            }
        }

        /// <summary>
        /// The owner of a request: the one of its session (WebSessionToken from Login), else the one its
        /// credentials (Creds) name, if the password hash is right.
        /// </summary>
        private static OwnerRecord Authenticate(State s, object request)
        {
            dynamic r = request;
            string token = r.WebSessionToken;
            OwnerCredentials creds = r.Creds;

            Guid parsed;
            if (!string.IsNullOrEmpty(token) && Guid.TryParse(token, out parsed))
            {
                var session = s.Sessions.FirstOrDefault(x => SameToken(x.Token, parsed));
                if (session != null)
                {
                    var owner = s.Owners.FirstOrDefault(o => o.Id == session.OwnerId);
                    if (owner != null) return owner;
                }
            }
            if (creds != null && !string.IsNullOrWhiteSpace(creds.Email))
            {
                return CheckCredentials(s, creds.Email, creds.PasswordHash);
            }
            throw Refuse("Not logged in: the session is unknown or has ended, and the request carries no credentials");
        }

        private static OwnerRecord CheckCredentials(State s, string email, byte[] passwordHash)
        {
            email = Email(email);
            var owner = FindOwner(s, email);
            if (owner == null) throw Refuse("No owner is registered with e-mail " + email);
            if (passwordHash == null || owner.PasswordHash != Convert.ToBase64String(passwordHash))
            {
                throw Refuse("Wrong password for " + email);
            }
            return owner;
        }

        private static void CheckCodeword(OwnerRecord owner, byte[] codewordHash)
        {
            if (string.IsNullOrEmpty(owner.CodewordHash) || codewordHash == null
                || owner.CodewordHash != Convert.ToBase64String(codewordHash))
            {
                throw Refuse("Codeword not accepted for " + owner.Email);
            }
        }

        private static LicenceRecord OwnersKey(State s, OwnerRecord owner, long dongleId)
        {
            var licence = s.Licences.FirstOrDefault(x => x.DongleId == dongleId);
            if (licence == null || licence.OwnerId != owner.Id)
            {
                throw Refuse("Key " + dongleId + " is not a key of " + owner.Email);
            }
            return licence;
        }

        /// <summary>The code's record when it is 32 hex digits, known and not yet used; else null and why.</summary>
        private static ProductCodeRecord FindUnusedCode(State s, string productCode, out string problem)
        {
            var normalized = (productCode ?? string.Empty).Replace("-", string.Empty).Replace(" ", string.Empty).Trim().ToUpperInvariant();
            Guid ignored;
            if (!Guid.TryParseExact(normalized, "N", out ignored))
            {
                problem = "Product code must be 32 hexadecimal digits: " + productCode;
                return null;
            }
            var code = s.ProductCodes.FirstOrDefault(x => string.Equals(x.Code, normalized, StringComparison.OrdinalIgnoreCase));
            if (code == null)
            {
                problem = "Unknown product code " + normalized;
                return null;
            }
            if (code.UsedBy != 0)
            {
                problem = "Product code " + normalized + " is already used by key " + code.UsedBy;
                return null;
            }
            problem = null;
            return code;
        }

        private static LicenceProductRecord ProductOf(ProductCodeRecord code, DateTime from)
        {
            return new LicenceProductRecord
            {
                Code = code.Code.ToUpperInvariant(),
                Product = code.Product,
                Activated = Iso(from),
                Expires = Iso(from.AddYears(1)),
            };
        }

        private static List<LicenceDTO> Licences(State s, OwnerRecord owner, bool includeBound)
        {
            return s.Licences
                .Where(l => l.OwnerId == owner.Id && (includeBound || string.IsNullOrEmpty(l.StationFprint)))
                .OrderBy(l => l.DongleId)
                .Select(l =>
                {
                    var products = (l.Products ?? new List<LicenceProductRecord>()).Select(p => new ProductItemDTO
                    {
                        SerialNumber = Guid.Parse(p.Code),
                        ProductId = p.Product,
                        ProductVersion = p.Product,
                        UserNumber = 1,
                        Activated = Date(p.Activated),
                        Expires = Date(p.Expires),
                        Updated = Date(l.Updated),
                    }).ToList();
                    var expires = products.Where(p => p.Expires.HasValue).Select(p => p.Expires.Value).DefaultIfEmpty(DateTime.MinValue).Max();
                    return new LicenceDTO
                    {
                        LicenceId = Guid.Parse(l.Id),
                        ActivationCode = l.Products == null || l.Products.Count == 0 ? null : l.Products[0].Code,
                        DongleId = l.DongleId,
                        StationFprint = l.StationFprint,
                        StationAlias = l.StationAlias,
                        ExpiryDate = expires == DateTime.MinValue ? DateTimeOffset.MinValue : new DateTimeOffset(expires),
                        BindingsUsed = string.IsNullOrEmpty(l.StationFprint) ? 0 : 1,
                        BindingsMax = 1,
                        Products = products,
                        Warnings = new List<LicenceWarning>(),
                        Activated = Date(l.Created),
                        Updated = Date(l.Updated),
                        Expires = expires == DateTime.MinValue ? (DateTime?)null : expires,
                    };
                })
                .ToList();
        }

        private static OwnerRecord FindOwner(State s, string email)
        {
            return s.Owners.FirstOrDefault(o => string.Equals(o.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        private static string Email(string email)
        {
            if (string.IsNullOrWhiteSpace(email)) throw BadRequest("The request names no e-mail address");
            return email.Trim();
        }

        private static bool SameToken(string stored, Guid token)
        {
            Guid g;
            return Guid.TryParse(stored ?? string.Empty, out g) && g == token;
        }

        private static string CodewordHash(Guid codeword)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(codeword.ToByteArray()));
            }
        }

        private static string Now() { return Iso(DateTime.UtcNow); }

        private static string Iso(DateTime t) { return t.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture); }

        private static DateTime? Date(string iso)
        {
            DateTime t;
            if (string.IsNullOrEmpty(iso) || !DateTime.TryParse(iso, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out t)) return null;
            return t.ToUniversalTime();
        }

        private static SoapFault Refuse(string message)
        {
            return new SoapFault(SoapFault.ApplicationException, message);
        }

        private static SoapFault BadRequest(string message)
        {
            return new SoapFault(SoapFault.ArgumentException, message);
        }
    }
}
