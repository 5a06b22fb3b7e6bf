/*
 * Serializable wrapper around a machine identifier string. Value must be non-null for
 * serialization to succeed, because it is required and not emitted at its default.
 */
using System;
using System.Runtime.Serialization;

namespace DataContracts
{
    [DataContract(Name="DataContracts.MachineId")]
    public class MachineId : IMachineId
    {
        [DataMember(IsRequired=true,EmitDefaultValue=false)]
        public String Value { get; set; }

        /// <summary>
        /// Any non-empty text counts as valid, including whitespace.
        /// </summary>
        public bool IsValid()
        {
            return (String.IsNullOrEmpty(this.Value) == false);
        }

        public MachineId() { }

        public MachineId(String val)
        {
            Value = val;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
