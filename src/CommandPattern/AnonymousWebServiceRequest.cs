using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern
{
    [DataContract(Namespace = "CommandPattern")]
    public abstract class AnonymousWebServiceRequest<TResult> : Request<TResult>
    {
        /// <summary>
        /// Concrete MachineId type here, unlike the interface used by authenticated requests.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public MachineId MachineId { get; set; }

        [DataMember]
        public string WebSessionToken { get; set; }

        /// <summary>
        /// Optional: set only by callers that act for an owner.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public OwnerCredentials Creds { get; set; }
    }
}
