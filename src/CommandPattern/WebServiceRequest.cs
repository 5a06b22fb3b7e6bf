/*
 * Base for authenticated web service requests that carry a session token, owner credentials and a
 * machine id.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern
{
    /// <summary>
    /// KnownType lets the serializer accept a MachineId behind the interface-typed MachineId
    /// property.
    /// </summary>
    [DataContract(Namespace = "CommandPattern"),
     KnownType(typeof(MachineId))]
    public abstract class WebServiceRequest<TResult> : Request<TResult>, IWebServiceRequest<TResult>
    {
        [DataMember]
        public string WebSessionToken { get; set; }

        /// <summary>
        /// Unlike the anonymous base, Creds is required here, as is MachineId; a null in either
        /// makes serialization throw.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public OwnerCredentials Creds { get; set; }

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public IMachineId MachineId { get; set; }

        protected WebServiceRequest()
        {}
    }
}
