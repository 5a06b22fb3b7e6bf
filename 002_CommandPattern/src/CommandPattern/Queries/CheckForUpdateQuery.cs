/*
 * A plain data contract with no request base, holding a current version string and two Guid
 * identifiers.
 */
using System;
using System.Runtime.Serialization;
using CommandPattern.Queries;

namespace CommandPattern.Queries
{
    [DataContract(Name = "CommandPattern.Queries.CheckForUpdateQuery")]
    public class CheckForUpdateQuery
    {
        [DataMember]
        public string CurrentVersion { get; set; }

        [DataMember]
        public Guid ProductCode { get; set; }

        [DataMember]
        public Guid MajorUpgrade { get; set; }
    }
}
