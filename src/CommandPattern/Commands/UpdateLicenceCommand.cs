/*
 * Product-code command adding an optional start date, which is left out of the serialized form
 * when null.
 */
using System;
using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  [DataContract(Name = "CommandPattern.Commands.UpdateLicenceCommand")]
  public class UpdateLicenceCommand : ProductCodeCommand
  {
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public DateTime? dateFrom { get; set; }
  } // UpdateLicenceCommand
} // CommandPattern.Commands
