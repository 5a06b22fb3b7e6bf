/*
 * A command that implements both a bool-result state-changing request and an elevated-privilege
 * request, and carries a licence, a codeword hash and a dongle id.
 */
using System.Runtime.Serialization;
using DataContracts;
using DataImpl;

namespace CommandPattern.Commands
{

    [DataContract(Name = "CommandPattern.Commands.UnbindLicenceCommand")]
    [KnownType(typeof(Licence))]
    public class UnbindLicenceCommand : WebServiceCommand, IDongleStateChangingRequest<bool>, IElevatedPrivilegesRequest<bool> {
        
        [DataMember]
        public ILicence Licence { get; set; }

        /// <summary>
        /// Force is private but is still serialized, because DataMember also applies to non-public
        /// members.
        /// </summary>
        [DataMember]
        bool Force { get; set; }

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public byte[] CodewordHash { get; set; }

        /// <summary>
        /// Required and not emitted at its default, so a DongleId of 0 fails serialization.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public long DongleId { get; set; }
    }
}
