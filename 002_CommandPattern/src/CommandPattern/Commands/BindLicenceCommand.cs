/*
 * Defines an abstract bool-result command base and a bind command that adds no members of its own.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands {
    /// <summary>
    /// Only the namespace is set, so the contract name defaults to the class name.
    /// </summary>
    [DataContract(Namespace = "CommandPattern.Commands")]
    public abstract class DongleStateChangingCommand : DongleStateChangingRequest<bool>, ICommand {

        protected DongleStateChangingCommand() {
        }
    }

    [DataContract(Name = "CommandPattern.Commands.BindLicenceCommand")]
    public class BindLicenceCommand : DongleStateChangingCommand {

        public BindLicenceCommand() {
        }
    }
}
