using System;
using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  [DataContract(Name = "CommandPattern.Commands.CreateLicenceCommand")]
  public class CreateLicenceCommand : ProductCodeCommand
  {
    /// <summary>
    /// Expires has no DataMember, so it is not serialized.
    /// </summary>
    public DateTimeOffset Expires { get; set; }
    /// <summary>
    /// Hides the base setter. The constructor fixes DongleId at -1, and it can't be changed through
    /// this type.
    /// </summary>
    public new Int64 DongleId { get { return base.DongleId; } }

    /// <summary>
    /// To keep things stright, don't set DongleId
    /// </summary>
    public CreateLicenceCommand() : base()
    {
      base.DongleId = -1;
    }
  } // CreateLicenceCommand
} // CommandPattern.Commands
