/*
 * Serializable command that carries one workstation to register; the V2 subclass adds no members
 * and differs only in its contract name.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
    /// <summary>
    /// KnownType lets the serializer accept a DataImpl.Workstation behind the interface-typed
    /// Station property.
    /// </summary>
    [DataContract(Name = "CommandPattern.Commands.RegisterWorkstationCommand"),
     KnownType(typeof(DataImpl.Workstation))]
    public class RegisterWorkstationCommand : WebServiceCommand
    {
        [DataMember]
        public IWorkstationExtended Station { get; set; }

        public RegisterWorkstationCommand()
        {
        }
    }

    [DataContract(Name = "CommandPattern.Commands.RegisterWorkstationCommandV2"),
     KnownType(typeof(DataImpl.Workstation))]
    public class RegisterWorkstationCommandV2 : RegisterWorkstationCommand
    {
        public RegisterWorkstationCommandV2()
        { }
    }

}
