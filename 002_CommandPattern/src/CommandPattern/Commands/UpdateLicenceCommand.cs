/*
 * Adds a required product code to the bool-result command base, and derives update and create
 * commands from it. The create command hides DongleId behind a read-only property and starts it at
 * -1.
 */
using System;
using System.Runtime.Serialization;

namespace CommandPattern.Commands {

    [DataContract(Namespace = "CommandPattern.Commands")]
    public abstract class ProductCodeCommand : DongleStateChangingCommand {

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public string ProductCode { get; set; }
    }

    [DataContract(Name = "CommandPattern.Commands.UpdateLicenceCommand")]
    public class UpdateLicenceCommand : ProductCodeCommand {

        public UpdateLicenceCommand() {
        }
    }

    [DataContract(Name = "CommandPattern.Commands.CreateLicenceCommand")]
    public class CreateLicenceCommand : ProductCodeCommand 
    {
        /// <summary>
        /// The new keyword hides the base setter, so callers can only read the value; the
        /// constructor writes -1 through base instead.
        /// </summary>
        public new long DongleId { get { return base.DongleId; } }

        /// <summary>
        /// Has no DataMember, so it is left out of the serialized contract.
        /// </summary>
        public DateTimeOffset Expires { get; set; }

        public CreateLicenceCommand() {
            base.DongleId = -1;
        }
    }
}
