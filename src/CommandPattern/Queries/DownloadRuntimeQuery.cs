/*
 * Requests a file for one dongle, optionally at a given version, answered with the file inside a
 * QueryResult.
 */
using System.Runtime.Serialization;
using System.Security;
using DataContracts;
using DataImpl;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.DownloadDongleFileQueryResult")]
	public class DownloadDongleFileQueryResult : QueryResult<WebFileOutput>
	{
		
	}

	[DataContract(Name = "CommandPattern.Queries.DownloadDongleFileQuery")]
	public class DownloadDongleFileQuery : DongleStateChangingQuery<DownloadDongleFileQueryResult>
	{
		/// <summary>
		/// Left out of the message when null.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? Version { get; set; }
	}
}
