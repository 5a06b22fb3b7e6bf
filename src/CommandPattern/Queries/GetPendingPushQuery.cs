/*
 * Session-bound query with no parameters whose reply wraps a single string, plus any warnings, in
 * a QueryResult.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.GetPendingPushQueryResult")]
	public class GetPendingPushQueryResult : QueryResult<string>
	{
	}

	[DataContract(Name = "CommandPattern.Queries.GetPendingPushQuery")]
	public class GetPendingPushQuery : WebServiceQuery<GetPendingPushQueryResult>
	{
	}
}
