/*
 * A command that carries owner credentials through an interface-typed member. KnownType registers
 * OwnerCredentials so the serializer can handle that concrete type.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands {
    [KnownType(typeof(OwnerCredentials))]
    [DataContract(Name = "CommandPattern.Commands.CheckCredentialsCommand")]
    public class CheckCredentialsCommand : Command {

        [DataMember]
        public IOwnerCredentials Owner { get; set; }
    }
}
