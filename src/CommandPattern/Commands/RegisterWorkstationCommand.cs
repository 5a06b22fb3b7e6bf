/*
 * Web-service command carrying a workstation; KnownType lets the interface-typed Station member
 * serialize and deserialize as a Workstation.
 */
using DataImpl;
using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  [DataContract(Name = "CommandPattern.Commands.RegisterWorkstationCommand")]
  [KnownType(typeof(Workstation))]
  public class RegisterWorkstationCommand : WebServiceCommand
  {
    [DataMember]
    public IWorkstationExtended Station { get; set; }
  }
}
