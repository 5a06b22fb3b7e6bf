using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  /// <summary>
  /// Encapsulates command to check owner credentials
  /// </summary>
  [DataContract(Name = "CommandPattern.Commands.CheckCredentialsCommand")]
  [KnownType(typeof(OwnerCredentials))]
  public class CheckCredentialsCommand : Command
  {
    /// <summary>
    /// Interface-typed member, allowed by the KnownType for OwnerCredentials.
    /// </summary>
    [DataMember]
    public IOwnerCredentials Owner { get; set; }
  }
}
