/*
 * A command that carries owner credentials, with OwnerCredentials registered as the known concrete
 * type.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands {
    [KnownType(typeof(OwnerCredentials))]
    [DataContract(Name = "CommandPattern.Commands.RegisterOwnerCommand")]
    public class RegisterOwnerCommand : AnonymousWebServiceCommand {

        /// <summary>
        /// Required, and no default is emitted: a null Owner fails on both serializing and
        /// deserializing.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public IOwnerCredentials Owner { get; set; }
    }
}
