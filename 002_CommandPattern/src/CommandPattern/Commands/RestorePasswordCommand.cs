/*
 * Has the same shape as the registration command, but Owner is optional, so a null value is simply
 * written out.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
    [KnownType(typeof(OwnerCredentials))]
    [DataContract(Name = "CommandPattern.Commands.RestorePasswordCommand")]
    public class RestorePasswordCommand : AnonymousWebServiceCommand {

        [DataMember]
        public IOwnerCredentials Owner { get; set; }
    }
}
