/*
 * Fills in the identity fields that web-service requests need before they are sent. The anonymous
 * helper sets a machine id, falling back to a fixed default, and a fresh GUID session token. The
 * authenticated helper sets owner credentials and a machine id, then a session token obtained by
 * authenticating with those two, and throws ApplicationException when any of them fails its check.
 * Both helpers keep fields that are already set and ignore other request types, so they can be
 * combined in a composite or a chain.
 */
using ManagerUI.Common;
using ManagerUI.Common.Query;
using System;
using System.Net.NetworkInformation;
using CommandPattern;
using DataContracts;
using CommandPattern.Queries;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Windows.Forms;

namespace ManagerUI.DomainLayer
{
    public class AnonymousWebServiceRequestHelper : IRequestArgumentHelper
    {
        private readonly IQueryHandler<GetMachineIdQuery, IMachineId> _getMachineId;

        public AnonymousWebServiceRequestHelper(
            IQueryHandler<GetMachineIdQuery, IMachineId> getMachineId
            )
        {
            if (getMachineId == null) throw new ArgumentNullException("getMachineId");

            _getMachineId = getMachineId;
        }

        private static MachineId DefaultMachineId()
        {
            return new MachineId("0-0-0-0");
        }

        public void SetNecessaryProperties<TResult>(IRequest<TResult> request)
        {
            // The runtime type is checked because the static type is only IRequest, and subclasses
            // pass the check too. The dynamic cast lets Initialize bind with TResult taken from
            // the actual request type.
            if (typeof(AnonymousWebServiceRequest<TResult>).IsAssignableFrom(request.GetType()))
            {
                Initialize((dynamic)request);
            }
        }

        private void Initialize<TResult>(AnonymousWebServiceRequest<TResult> request)
        {
            if (request.MachineId == null)
            {
                // A null from the machine-id query falls back to the default. The cast throws
                // InvalidCastException if the query returns an IMachineId that is not a MachineId.
                request.MachineId = (MachineId)(_getMachineId.Handle() ?? DefaultMachineId());
            }

            if (string.IsNullOrEmpty(request.WebSessionToken))
            {
                // Anonymous requests get a random GUID token instead of authenticating.
                request.WebSessionToken = Guid.NewGuid().ToString();
            }
        }
    }

    public class WebServiceRequestHelper : IRequestArgumentHelper
    {

        private readonly IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials> _getCreds;

        private readonly IQueryHandler<GetMachineIdQuery, IMachineId> _getMachineId;

        private readonly IQueryHandler<AuthenticateSessionQuery, UserSession> _getWebSessionToken;

        public WebServiceRequestHelper(
            IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials> getCreds,
            IQueryHandler<GetMachineIdQuery, IMachineId> getMachineId,
            IQueryHandler<AuthenticateSessionQuery, UserSession> getWebSessionToken)
        {

            if (getCreds == null) throw new ArgumentNullException("getCreds");
            if (getMachineId == null) throw new ArgumentNullException("getMachineId");
            if (getWebSessionToken == null) throw new ArgumentNullException("getWebSessionToken");

            _getCreds = getCreds;
            _getMachineId = getMachineId;
            _getWebSessionToken = getWebSessionToken;
        }

        public void SetNecessaryProperties<TResult>(IRequest<TResult> request)
        {
            if (typeof(WebServiceRequest<TResult>).IsAssignableFrom(request.GetType()))
            {
                Initialize((dynamic)request);
            }
        }

        private void Initialize<TResult>(WebServiceRequest<TResult> request)
        {
            // Only Email and PasswordHash are copied into a new OwnerCredentials. If the query
            // returns null, Creds stays null and preparation continues without credentials.
            if (request.Creds == null)
            {
                var creds = _getCreds.Handle();
                if (creds != null)
                {
                   
                    request.Creds = new OwnerCredentials() { Email = creds.Email, PasswordHash = creds.PasswordHash };
                    // Validate only checks that the credentials serialize; it returns false, and
                    // the failure is thrown here.
                    if (!request.Creds.Validate())
                    {
                       throw new ApplicationException(
                         string.Format("Invalid creds: {0}", request.Creds.Email));
                    }
                }
            }

            if (request.MachineId == null)
            {
                request.MachineId = _getMachineId.Handle();
                // Unlike the anonymous path there is no fallback: an id that fails IsValid stops
                // the request with ApplicationException.
                if (!request.MachineId.IsValid())
                {
                    throw new ApplicationException(string.Format("Invalid machine id: {0}", request.MachineId.Value));
                }
            }

            if (string.IsNullOrEmpty(request.WebSessionToken))
            {                
                // The token is issued for the credentials, which may be null, and the machine id
                // set above, so this step must stay last. The returned session is flattened to a
                // string.
                request.WebSessionToken = _getWebSessionToken.Handle(request.Creds, request.MachineId).Flatten();
                if (string.IsNullOrEmpty(request.WebSessionToken))
                {
                    throw new ApplicationException(string.Format("Invalid session: {0}", request.WebSessionToken));
                }
            }
        }
    }

    // Validation
    public static class ValidationExt
    {
        /// <summary>
        /// Serializes the request with DataContractSerializer into memory and reads the result back
        /// as text. The text is discarded; only whether serialization succeeds matters. On any
        /// exception the message is shown in a blocking MessageBox and the result is false.
        /// </summary>
        public static bool Validate<TResult>(this WebServiceRequest<TResult> val)
        {
            try
            {
                using (var stream = new MemoryStream())
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(WebServiceRequest<TResult>));
                        serializer.WriteObject(stream, val);
                        stream.Position = 0;

                        var data = reader.ReadToEnd();
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
