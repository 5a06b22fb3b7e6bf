/*
 * Adds no members to its abstract base; only its contract name sets it apart.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Commands {

    [DataContract(Name = "CommandPattern.Commands.DeleteLicenceFileCommand")]
    public class DeleteLicenceFileCommand : DongleStateChangingCommand {
    }
}
