/*
 * Anonymous command with elevated privileges that carries replacement owner credentials and a
 * codeword hash, both required on the wire.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
    [DataContract(Name = "CommandPattern.Commands.ResetPasswordCommand"),
     KnownType(typeof(OwnerCredentials))]
    public class ResetPasswordCommand : AnonymousWebServiceCommand, IElevatedPrivilegesRequest<bool>
    {
        /// <summary>
        /// IsRequired with EmitDefaultValue false makes DataContractSerializer throw when this is
        /// null.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public IOwnerCredentials NewCreds { get; set; }

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public byte[] CodewordHash { get; set; }
    }
}
