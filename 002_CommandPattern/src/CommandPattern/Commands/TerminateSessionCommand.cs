/*
 * Carries concrete OwnerCredentials, so this member needs no KnownType entry for that type.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
    [DataContract(Name = "CommandPattern.Commands.TerminateSessionCommand")]
    public class TerminateSessionCommand : WebServiceCommand
    {
        [DataMember]
        public OwnerCredentials Credentials { get; set; }
    }
}
