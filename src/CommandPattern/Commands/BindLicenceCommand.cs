using System;
using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  /// <summary>
  /// Encapsulates parameters of a command to bind a license read from webDB onto the driven api-dongle.
  /// </summary>
  [DataContract(Name = "CommandPattern.Commands.BindLicenceCommand")]
  public class BindLicenceCommand : DongleStateChangingCommand
  {
    /// <summary>
    /// Optional, and a null Version is left out of the message.
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public Int32? Version { set; get; }
  } // BindLicenceCommand
} // CommandPattern.Commands
