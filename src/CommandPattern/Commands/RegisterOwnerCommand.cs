using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  /// <summary>
  /// Encapsulates command to create a new owner into DB
  /// </summary>
  [DataContract(Name = "CommandPattern.Commands.RegisterOwnerCommand")]
  [KnownType(typeof(OwnerCredentials))]
  public class RegisterOwnerCommand : AnonymousWebServiceCommand
  {
    /// <summary>
    /// Required, and a null Owner makes serialization throw.
    /// </summary>
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public IOwnerCredentials Owner { get; set; }
  } // RegisterOwnerCommand
} // CommandPattern.Commands
