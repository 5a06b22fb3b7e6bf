/*
 * Anonymous command carrying only an email address, emitted even when null under default
 * DataMember settings.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{ 
  [DataContract(Name = "CommandPattern.Commands.SendCodewordCommand")]
  [KnownType(typeof(OwnerCredentials))]
  public class SendCodewordCommand : AnonymousWebServiceCommand
  {
    [DataMember]
    public string Email { get; set; }
  }

}
