/*
 * Query result wrapping a WebFileOutput, where HasUpdate is true exactly when a value is present.
 */
using System.Runtime.Serialization;

using DataContracts;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.CheckForUpdateQueryResult")]
	public class CheckForUpdateQueryResult : QueryResult<WebFileOutput>
	{
		public bool HasUpdate
		{
			get
			{
				return this.Value != null;
			}
		}
	}
}
