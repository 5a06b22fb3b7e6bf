/*
 * Web-service command that also declares itself dongle-state-changing and elevated-privilege. It
 * carries a licence, a force flag, a codeword hash and a target dongle id. KnownType lets the
 * ILicence member travel as a Licence.
 */
using System;
using DataContracts;
using CommandPattern.Infrastructure.RuntimeQueries;
using DataImpl;
using System.Security.Cryptography;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  [DataContract(Name = "CommandPattern.Commands.UnbindLicenceCommand")]
  [KnownType(typeof(Licence))]
  public class UnbindLicenceCommand : WebServiceCommand, 
                                      IDongleStateChangingRequest<Boolean>,
                                      IElevatedPrivilegesRequest<Boolean>
                                      
  {
    [DataMember]
    public ILicence Licence { get; set; }

    /// <summary>
    /// Private, yet still a data member, so DataContractSerializer includes it even though outside
    /// code cannot set it.
    /// </summary>
    [DataMember]
    Boolean Force { get; set; }

    //Used to ensure that data hadn't been tempered with
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public byte[] CodewordHash { get; set; }
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public Int64 DongleId { get; set; }

  } // UnbindLicenceCommand
} // CommandPattern.Commands
