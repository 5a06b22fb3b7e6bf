/*
 * A command with no members, identified only by its contract name.
 */
using System.Runtime.Serialization;

namespace CommandPattern {

    [DataContract(Name = "CommandPattern.SaveLicenceTicketCommand")]
    public class SaveLicenceTicketCommand : Command {
    }
}
