/*
 * Anonymous command that also marks itself as an elevated-privileges request and carries new
 * credentials and a codeword hash. Both are required with EmitDefaultValue false, so serialization
 * throws if either is null.
 */
using System;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
  [DataContract(Name = "CommandPattern.Commands.ResetPasswordCommand")]
  [KnownType(typeof(OwnerCredentials))]
  public class ResetPasswordCommand : AnonymousWebServiceCommand, IElevatedPrivilegesRequest<Boolean>
  {
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public IOwnerCredentials NewCreds { get; set; }

    //Used to ensure that data hadn't been tempered with
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public byte[] CodewordHash { get; set; }
  }
} // CommandPattern.Commands
