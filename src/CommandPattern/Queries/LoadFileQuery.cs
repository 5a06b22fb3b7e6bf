/*
 * Session-bound query for a single file, identified by a required name and an optional path.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.LoadFileQuery")]
	public class LoadFileQuery : WebServiceQuery<WebFileOutput>
	{
		[DataMember(IsRequired = true)]
		public string Name { get; set; }

		[DataMember]
		public string Path { get; set; }
	}
}
