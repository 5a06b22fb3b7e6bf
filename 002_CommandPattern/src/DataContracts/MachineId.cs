/*
 * Wraps a machine identifier string, valid when it is non-empty, and compares workstations by
 * parsing their fingerprints.
 */
using System.Runtime.Serialization;

namespace DataContracts
{
    [DataContract(Name="DataContracts.MachineId")]
    public class MachineId : IMachineId
    {
        /// <summary>
        /// Required and not emitted when null, so serializing a MachineId without a Value throws.
        /// </summary>
        [DataMember(IsRequired=true, EmitDefaultValue=false)]
        public string Value { get; set; }
        public bool IsValid() { return !string.IsNullOrEmpty(Value); }
        public MachineId() { }
        public MachineId(string val) { Value = val; }
        public override string ToString()
        {
            return Value;
        }
    }

    public static class WorkstationExcensions
    {
        public static bool IsSame(this IWorkstation station, IWorkstation other)
        {
            // Uses the non-strict default threshold of 2; prints with different component counts
            // throw ArgumentException from Distance.
            var srcFp = new Fingerprint(station.Fingerprint);
            return srcFp.IsSame(new Fingerprint(other.Fingerprint));
        }
    }
}
