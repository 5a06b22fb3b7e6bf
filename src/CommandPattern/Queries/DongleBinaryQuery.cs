/*
 * Session-bound queries for a user's binaries built from the given arguments, returned either as
 * files or as a list of strings. The string-list query is made from a file query and copies its
 * caller's session token, machine id and credentials, so both run under the same identity.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataContracts;
using DataImpl;

namespace CommandPattern.Queries
{
	/// <summary>
	/// KnownType lets the serializer accept Licence instances where a member's declared type is a
	/// base or interface.
	/// </summary>
	[DataContract(Name = "CommandPattern.Queries.GetUserBinaryListQuery")]
	[KnownType(typeof(Licence))]
	public class GetUserBinaryListQuery : WebServiceQuery<IList<WebFileOutput>>
	{
		[DataMember]
		public BuildArguments BuildArguments { get; set; }
	}

	/// <summary>
	/// Inherits every member unchanged; only the contract name differs.
	/// </summary>
	[DataContract(Name = "CommandPattern.Queries.GetUserBinaryListQueryV2")]
	[KnownType(typeof(Licence))]
	public class GetUserBinaryListQueryV2 : GetUserBinaryListQuery {}

	[DataContract(Name = "CommandPattern.Queries.GetUserBinaryFileListQuery")]
	[KnownType(typeof(Licence))]
	public class GetUserBinaryFileListQuery : WebServiceQuery<IList<string>>
	{
		[DataMember]
		public BuildArguments BuildArguments { get; set; }

		public GetUserBinaryFileListQuery(GetUserBinaryListQuery caller)
		{
			this.WebSessionToken = caller.WebSessionToken;
			this.BuildArguments = caller.BuildArguments;
			this.MachineId = caller.MachineId;
			this.Creds = caller.Creds;
		}
	}
}
