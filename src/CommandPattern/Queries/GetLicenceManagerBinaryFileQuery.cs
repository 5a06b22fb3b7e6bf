/*
 * Anonymous query that has no fields of its own and whose reply is a single file.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.GetLicenceManagerBinaryFileQuery")]
	public class GetLicenceManagerBinaryFileQuery : AnonymousWebServiceQuery<WebFileOutput>
	{
	}
}
