/*
 * Asks whether a product at a given version has an update; the reply carries the file, or no
 * value.
 */
using System;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.CheckForUpdateQueryResult")]
	public class CheckForUpdateQueryResult : QueryResult<WebFileOutput>
	{
		/// <summary>
		/// Not a data member, so each side recomputes it from Value: non-null means an update
		/// exists.
		/// </summary>
		public bool HasUpdate
		{
			get { return this.Value != null; }
		}
	}
	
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
