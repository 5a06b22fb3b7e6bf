/*
 * Queries for a user's built binaries, either as files or as a list of names, each carrying
 * BuildArguments; KnownType(Licence) lets DataContractSerializer accept Licence instances in
 * polymorphic members.
 */
using DataContracts;
using DataImpl;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
    [KnownType(typeof(Licence))]
    [DataContract(Name="CommandPattern.Queries.GetUserBinaryListQuery")]
    public class GetUserBinaryListQuery : WebServiceQuery<IList<WebFileOutput>>
    {
        [DataMember]
        public BuildArguments BuildArguments { get; set; }
    }


    /// <summary>
    /// Reuses every member of the base query under its own contract name.
    /// </summary>
    [KnownType(typeof(Licence))]
    [DataContract(Name="CommandPattern.Queries.GetUserBinaryListQueryV2")]
    public class GetUserBinaryListQueryV2 : GetUserBinaryListQuery
    {
    }

    [KnownType(typeof(Licence))]
    [DataContract(Name="CommandPattern.Queries.GetUserBinaryFileListQuery")]
    public class GetUserBinaryFileListQuery : WebServiceQuery<IList<string>>
    {
        [DataMember]
        public BuildArguments BuildArguments { get; set; }

        /// <summary>
        /// Copies the caller's session token, build arguments, machine id and credentials, so the
        /// file list is requested for the same session and build.
        /// </summary>
        public GetUserBinaryFileListQuery(GetUserBinaryListQuery caller)
        {
            WebSessionToken = caller.WebSessionToken;
            BuildArguments = caller.BuildArguments;
            MachineId = caller.MachineId;
            Creds = caller.Creds;
        }
    }
}
