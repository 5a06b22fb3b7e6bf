using CommandPattern;
using CommandPattern.Queries;
using DataContracts;
using DatatypeExtensions;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using WebServiceClient;
using WebServiceClient.WebReference;

/// <summary>
/// Dorritec E.L.M server client.factory object. Provides land on Dorritec server for Extended Local Manager module.
/// </summary>
public class LeaseExtensionClient
{
    /// <summary>
    /// SOAP client proxy of the licence web service
    /// </summary>
    private Service1 _client;

    /// <summary>
    /// Empty until a licence is saved; holds the full path of the last saved file.
    /// </summary>
    private string _target_file = string.Empty;
    
    /// <summary>
    /// Local filesystem path is required to place licence file
    /// </summary>
    private string _destination;

    /// <summary>
    /// Machine identifier of the current station
    /// </summary>
    private IMachineId _machineId;

    /// <summary>
    /// Owner account to login to Dorritec ELM server
    /// </summary>
    private string _email;

    /// <summary>
    /// Owner identifier used to login to Dorritec ELM server
    /// </summary>
    private string _owner_id;

    /// <summary>
    /// Owner credentials sent with each request
    /// </summary>
    private OwnerCredentials _creds;

    /// <summary>
    /// Login query handler to use Dorritec Owner account authentication. It acquires unique session instance from Dorritec server and use it for
    /// the client to authenticate individual remote procedure calls
    /// </summary>
    private IQueryHandler<AuthenticateSessionQuery, UserSession> _authentication_handler;

    /// <summary>
    /// Unwrap .NET client error messages, SOAP exceptions
    /// </summary>
    private IExceptionConverter<System.Web.Services.Protocols.SoapException> _exception_converter;

    /// <summary>
    /// Constructs LeaseExtensionClient instance
    /// </summary>
    public LeaseExtensionClient()
    {
        _exception_converter = new DefaultSoapExceptionConverter();
    }

    /// <summary>
    /// Construct LeaseExtensionClient new instance with preset service parameters
    /// </summary>
    public LeaseExtensionClient(string destination, string fprint, string email, string owner_id) : this()
    {
        Initialize(destination, fprint, email, owner_id);
    }

    public string GetTargetFile()
    {
        return _target_file;
    }

    /// <summary>
    /// Initializes the client.
    /// </summary>
    /// <exception cref="ArgumentNullException">
    /// Thrown when one or more arguments are null.
    /// </exception>
    /// <param name="destination">Local path to store licence file</param>
    /// <param name="fprint">Machine fingerprint</param>
    /// <param name="email">Dorritec owner's email</param>
    /// <param name="owner_id">Owner identifier, either a GUID hashed with SHA-256 or a base64 encoded password hash</param>
    public void Initialize(string destination, string fprint, string email, string owner_id)
    {
        if (string.IsNullOrEmpty(destination))
            throw new ArgumentNullException("destination");
        _destination = destination;
        // The separator is appended only to the local copy; the stored _destination keeps the form
        // it was given in.
        int pos = destination.Length-1;
        if (destination[pos] != Path.DirectorySeparatorChar)
        {
            destination += Path.DirectorySeparatorChar;
        }

        if (string.IsNullOrEmpty(fprint))
            throw new ArgumentNullException("fprint");
        _machineId = new MachineId(fprint);

        if (string.IsNullOrEmpty(email))
            throw new ArgumentNullException("email");
        _email = email;

        if (string.IsNullOrEmpty(owner_id))
            throw new ArgumentNullException("owner_id");
        _owner_id = owner_id;

        // Reads the service URL from configuration; throws ELMServerException if it cannot.
        _client = InitSoapClient();

        if (_client == null)
            throw new ArgumentNullException("soap client");

        // wire soap exception converter to authentication handler
        _authentication_handler = new SoapExceptionInQueryHandler<AuthenticateSessionQuery, UserSession>(new AuthenticateSessionQueryHandler(_client), _exception_converter);

        // A GUID owner id is hashed with SHA-256 over its 16 bytes; any other value must be valid
        // base64 or Convert throws FormatException.
        var sha = new SHA256CryptoServiceProvider();
        
        _creds = new OwnerCredentials
        {
            Email = email,
            PasswordHash = !owner_id.IsGuid() 
                ? Convert.FromBase64String ( owner_id )
                : sha.ComputeHash((new Guid(owner_id)).ToByteArray())
        };
    }

    /// <summary>
    /// Initializes the SOAP client with the web service URL read from the manager's configuration file
    /// </summary>
    /// <returns>the service proxy instance</returns>
    /// <exception cref="ELMServerException">when the configuration cannot be read or the client cannot be created</exception>
    public Service1 InitSoapClient()
    {
        try
        {
            string configPath = GetType().Assembly.Location;
            // Appending ".." without a separator and then taking the directory name again yields
            // the parent of the assembly folder, where the manager's config file is expected.
            configPath = Path.GetDirectoryName(configPath) + "..";
            configPath = Path.GetDirectoryName(configPath) + "\\quavanix.exe.config";
            // A null resolver stops the XML loader from fetching external resources referenced by
            // the config file.
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(configPath);
            string url = "";
            // Throws NullReferenceException if any of these elements is missing, which the catch
            // below turns into ELMServerException; the last matching setting wins.
            foreach (XmlNode setting in doc["configuration"]["applicationSettings"]["ManagerUI.Properties.Settings"])
            {
                if (setting.Name == "setting" && setting.Attributes.GetNamedItem("name").Value == "Manager_Dorritec_WebService")
                {
                    foreach (XmlNode child in setting.ChildNodes)
                    {
                        if (child.Name == "value")
                        {
                            url = child.InnerText;
                            break;
                        }
                    }
                }
            }
            if (url.IsEmpty<string>())
                throw new Exception("Configuration erro. Web service url not found");
            var service = new Service1 { Url = url };
            // The proxy is passed on to SslHelper along with an empty string and a fixed hex
            // string; the returned instance becomes the client.
            return SslHelper.InitSoapClient( () => service, "", "254B090CE40847856F174C1482D6EBD881E07A2E" );
        }
        catch (Exception ex)
        {
            // Every failure, including missing elements or a bad URL, is reported only by its
            // message as ELMServerException.
            throw new ELMServerException(ex.Message);
        }
    }

    /// <summary>
    /// Extends lease for a given board
    /// </summary>
    /// <param name="DongleId">Sentinel dongle identifier</param>
    /// <param name="targetFile">its file name, if given, is used as the name of the saved licence file</param>
    /// <param name="web_session_token">soap authenticator persisted by the client provided when successfully logged-in</param>
    /// <returns>true on success</returns>
    /// <exception cref="NotImplementedException">if database connection failure occurs on the ELM server side or the server could not be connected</exception>
    public bool ExtendLeaseV2(int DongleId, string targetFile, string web_session_token)
    {
        try
        {
            // Only the file name part of targetFile is used; an empty or null targetFile leaves
            // the server's name in place.
            var outName = Path.GetFileName(targetFile);
            // obtain a new licence from the server with an extended lease
            var query = new ExtendLicenceLeaseQueryV2       // LeaseExtension query
            {
                DongleId        = DongleId,                 // target dongle it
                Creds           = _creds,                   // carrier of login information (email, password)
                MachineId       = _machineId,               // graph view of current station
                WebSessionToken = authenticate(web_session_token)          // owner authenticator
            };

            // The handler is wrapped so SOAP faults pass through the converter before reaching the
            // catches below.
            var h = new SoapExceptionInQueryHandler<ExtendLicenceLeaseQueryV2, ExtendLicenceLeaseQueryV2Result>(new ExtendLicenceLeaseQueryV2Handler(_client), _exception_converter);
            var outParams = h.Handle(query);
            // set up the output filename
            if ( outParams.Value.Name != outName && !string.IsNullOrEmpty(outName) ) {
				outParams.Value.Name = outName;
			}

            // save server generated licence to destination path
            _target_file = SaveFile(outParams.Value, _destination);

            if (outParams.Warnings != null && outParams.Warnings.Count > 0)
            {
                throw WarningListExt.ToNewJoinedException(outParams.Warnings);
            }
        }
        catch (DatabaseConnectionException ex)
        {
            // Database failures on the server side surface as NotImplementedException, which
            // callers treat as a server-unavailable signal.
            throw new NotImplementedException(ex.Message);
        }
        catch (Exception ex)
        {
            // Connection failures are detected by message text and mapped to the same
            // NotImplementedException.
            if (ex.Message.Contains("Could not connect"))
                throw new NotImplementedException(ex.Message);
            // Rethrowing the variable resets the stack trace to this method.
            throw ex;
        }
        return true;
    }

    /// <summary>
    /// Uses IO::File to save generated licence file to given local destination path.
    /// </summary>
    /// <param name="file">data object, Filename, block of data</param>
    /// <param name="destination">local path of relative or absolute form</param>
    /// <returns>filepath of the file saved</returns>
    public static string SaveFile(IFileObject file, string destination)
    {
        // The destination is combined with only the file name part, so a path in file.Name cannot
        // redirect the returned path; the file itself is written by SaveTo.
        var fileName = Path.GetFileName(file.Name);
        var dest = Path.Combine(destination, fileName);
        file.SaveTo(destination);
        return dest;
    }

    /// <summary>
    /// Returns the given web session token, or when it is null or empty logs in with the owner credentials and
    /// machine identifier and returns the flattened session acquired from the server.
    /// </summary>
    /// <param name="web_session_token">Existing web session token, or null or empty to log in</param>
    /// <returns>the web session token to use in further requests</returns>
    private string authenticate(string web_session_token)
    {
        if (string.IsNullOrEmpty(web_session_token))
        {
            // Logs in only when no token is supplied; a non-empty token is passed through
            // unchecked.
            var cred = _authentication_handler.Handle(
                new AuthenticateSessionQuery
                {
                    MachineId       = (MachineId)_machineId,
                    UserCredentials = _creds
                });
          
             // use web session instead in further requestes
            {
                web_session_token = cred.Flatten();
            }
        }
        return web_session_token;
    }

    /// <summary>
    /// For V2 version of publish soap query:
    /// downloads the published licence of a dongle for this station and saves it to the destination path.
    /// 
    /// it is responsibility of the caller to deal with the exceptions.
    /// </summary>
    /// <param name="DongleId">identifier of the sentinel dongle</param>
    /// <param name="targetFile">not used, the file name returned by the server is used</param> 
    /// <param name="web_session_token">Owner login(credentials/session) token. If null authentication proceeds.</param>
    /// <returns>true on success publishing</returns>
    /// <exception cref="ApplicationException">if the server returned no licence or reported warnings</exception>
    public bool PublishLicenceV2(int DongleId, string targetFile, string web_session_token)
    {
        // A fresh login happens here when the token is null or empty, before the publish request
        // is sent.
        var query = new PublishLicenceFileQueryV2((long) DongleId, _creds, _machineId, authenticate(web_session_token));
        var hnd = new SoapExceptionInQueryHandler<PublishLicenceFileQueryV2, PublishLicenceFileQueryV2Result>(new PublishLicenceFileQueryV2Handler(_client), _exception_converter);
        var res = hnd.Handle(query);
         // A licence is saved when present, even if warnings accompany it; those warnings still
         // cause the throw below.
         if ( res.Value != null ) {
			_target_file = SaveFile(res.Value, _destination);
		} else {
			// A missing licence without warnings is given a generic warning so the method never
			// returns true without a file.
			res.Warnings = res.Warnings ?? ( new [] { new Warning( new ApplicationException() ) }.ToList() );
        }
        if (res.Warnings != null && res.Warnings.Count > 0)
        {
			throw WarningListExt.ToNewJoinedException(res.Warnings);
        }
		return true;
    }

	/// <summary>
	/// Deletes the licence of a dongle from this station.<br/>
	/// 
	/// The targetFile is removed when the deletion succeeds, or when the server reports that the licence is bound
	/// to another station, not yet bound or not yet published. On database connection failures, network errors and
	/// any other error the file is kept.
	/// </summary>
	/// <param name="DongleId">Dongle identifier numeric form as present on the cards</param>
	/// <param name="targetFile">local licence file, it must exist</param>
	/// <param name="web_session_token">Authenticator for ELM API</param>
	/// <exception cref="NotImplementedException">DB server connection failed.</exception>
	/// <returns>success</returns>
	public bool DeleteLicence(int DongleId, string targetFile, string web_session_token)
    {
        // The local licence file is deleted on leaving this block unless a catch below discards
        // the guard; it must exist or the constructor throws.
        using (var guard = new FileDeletionGuard(targetFile))
        {
            try
            {
                var command = new CommandPattern.Commands.DeleteLicenceFileCommand
                {
                    DongleId = DongleId,
                    Creds = _creds,
                    MachineId = _machineId,
                    WebSessionToken = authenticate(web_session_token)
                };
                var h = new SoapExceptionInCommandHandler<CommandPattern.Commands.DeleteLicenceFileCommand>(new WebServiceClient.DeleteLicenceFileCommandHandler(_client), _exception_converter);
                // On a normal return, whether true or false, the guard is not discarded, so the
                // file is removed.
                return h.Handle(command);            
            }
            catch (DatabaseConnectionException ex)
            {
                // The file is kept on server database failures.
                guard.Discard();
                throw new NotImplementedException(ex.Message);
            }
            catch (System.Net.WebException)
            {
				// we do not want to unload the board at network problems
                guard.Discard();
                throw;
            }
            catch(Exception ex)
            {
                // Only these three server messages, matched by text, let the file be removed on
                // error; any other error keeps it.
                if ( !ex.Message.Contains("Licence in binded to another station") &&
                     !ex.Message.Contains("not yet binded" ) &&
                     !ex.Message.Contains("not yet published" ) ) {
                    guard.Discard();
                }
                throw;
            }
        }
    }

    public class AuthenticateSessionQueryHandler : IQueryHandler<AuthenticateSessionQuery, UserSession>
    {
        private readonly Service1 service;
        public AuthenticateSessionQueryHandler(Service1 service)
        {
            if (service == null)
                throw new ArgumentNullException("service");
            this.service = service;
        }
        public UserSession Handle(AuthenticateSessionQuery req)
        {
            // Login request and reply both go through the serializer; the session is returned as
            // deserialized.
            return DatatypeSerializer.Deserialize<UserSession>(service.Login(DatatypeSerializer.Serialize(req)));
        }
    }
}
