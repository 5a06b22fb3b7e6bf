/*
 * Abstract dongle-state command base that adds a ProductCode member, which must be non-null
 * whenever the command is serialized.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  [DataContract(Namespace="CommandPattern.Commands")]
  public abstract class ProductCodeCommand : DongleStateChangingCommand
  {
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public string ProductCode { get; set; }
  }
}
