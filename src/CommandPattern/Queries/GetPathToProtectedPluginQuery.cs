/*
 * Two web queries that share build arguments and a machine id. The path query is built from a
 * plugin query by copying its session token and both of these members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataContracts;
using DataImpl;

namespace CommandPattern.Queries
{
    [DataContract(Name = "CommandPattern.Queries.GetProtectedPluginQuery")]
    public class GetProtectedPluginQuery : WebServiceQuery<WebFileOutput>
    {
        [DataMember]
        public BuildArguments BuildArguments { get; set; }

        [DataMember]
        public MachineId MachineId { get; set; }
    }

    [DataContract(Name = "CommandPattern.Queries.GetPathToProtectedPluginQuery")]
    public class GetPathToProtectedPluginQuery : WebServiceQuery<IList<string>>
    {
        [DataMember]
        public BuildArguments BuildArguments { get; set; }

        [DataMember]
        public MachineId MachineId { get; set; }

        /// <summary>
        /// There is no parameterless constructor. A null caller throws NullReferenceException at
        /// the first copy.
        /// </summary>
        public GetPathToProtectedPluginQuery(GetProtectedPluginQuery caller)
        {
            WebSessionToken = caller.WebSessionToken;
            BuildArguments = caller.BuildArguments;
            MachineId = caller.MachineId;
        }
    }
}
