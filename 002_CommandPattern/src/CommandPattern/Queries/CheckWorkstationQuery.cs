/*
 * A query whose result is three bool flags about a workstation; it is sent with build arguments as
 * its Platform.
 */
using System.Runtime.Serialization;
using DataContracts;
using DataImpl;

namespace CommandPattern.Queries
{
    /// <summary>
    /// Each flag is optional, so a flag missing from the payload deserializes as false.
    /// </summary>
    [DataContract(Name = "CommandPattern.Queries.CheckWorkstationQueryResult")]
    public class CheckWorkstationQueryResult
    {
        [DataMember]
        public bool IsRegistered { get; set; }

        [DataMember]
        public bool CorrectOwner { get; set; }

        [DataMember]
        public bool PluginIsCached { get; set; }
    }

    [DataContract(Name = "CommandPattern.Queries.CheckWorkstationQuery")]
    public class CheckWorkstationQuery : WebServiceQuery<CheckWorkstationQueryResult> {
        [DataMember]
        public BuildArguments Platform { get; set; }
    }
}
