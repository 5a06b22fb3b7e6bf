/*
 * Web-service command whose only data member is a concrete OwnerCredentials, so no KnownType
 * attribute is needed for it.
 */
using DataContracts;
using System.Security.Cryptography;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  [DataContract(Name = "CommandPattern.Commands.TerminateSessionCommand")]
  public class TerminateSessionCommand : WebServiceCommand
  {
    [DataMember]
    public OwnerCredentials Credentials { get; set; }
  }
} // CommandPattern.Commands
