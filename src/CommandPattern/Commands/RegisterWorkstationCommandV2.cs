using System.Runtime.Serialization;
using DataImpl;

namespace CommandPattern.Commands
{
    /// <summary>
    /// The contract name is fixed, so renaming or moving this class does not change its serialized
    /// name.
    /// </summary>
    [DataContract(Name = "CommandPattern.Commands.RegisterWorkstationCommandV2")]
    [KnownType(typeof(Workstation))]
    public class RegisterWorkstationCommandV2 : CommandPattern.Commands.RegisterWorkstationCommand
    {
        public RegisterWorkstationCommandV2()
        {
        }
    }
}
