/*
 * Reply envelope in which the base carries warnings and the generic subclass adds a
 * reference-typed value, where null means no result.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.QueryResult")]
	public class QueryResult
	{
		[DataMember]
		public IList<Warning> Warnings { get; set; }
	}

	[DataContract(Name = "CommandPattern.Queries.TQueryResult")]
	public class QueryResult<TResult> : QueryResult where TResult : class
	{
		[DataMember]
		public TResult Value { get; set; }
	}
}
