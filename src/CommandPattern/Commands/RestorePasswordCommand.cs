/*
 * Anonymous command carrying owner credentials; the KnownType attribute lets the interface-typed
 * Owner member hold an OwnerCredentials instance.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
  [DataContract(Name = "CommandPattern.Commands.RestorePasswordCommand")]
  [KnownType(typeof(OwnerCredentials))]
  public class RestorePasswordCommand : AnonymousWebServiceCommand
  {
    [DataMember]
    public IOwnerCredentials Owner { get; set; }
  }
} // CommandPattern.Commands
