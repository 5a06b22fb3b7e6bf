/*
 * Anonymous query that authenticates owner credentials and returns a UserSession; the query is
 * marked for caching.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
    [DataContract(Name="CommandPattern.Queries.AuthenticateSessionQuery"),
     KnownType(typeof(OwnerCredentials))]
    public class AuthenticateSessionQuery : AnonymousWebServiceQuery<UserSession>, ICaching
    {
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public IOwnerCredentials UserCredentials { get; set; }
        
        /// <summary>
        /// This is not a DataMember, so ForceRecheck is dropped when the query is serialized.
        /// </summary>
        public bool ForceRecheck { get; set; }
    }
}
