/*
 * Anonymous query for shared binaries, in which the client may list the name and version of each
 * file it already holds.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.FileVersion")]
	public class FileVersion
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Version { get; set; }
	}

	[DataContract(Name = "CommandPattern.Queries.GetCommonBinariesQuery")]
	public class GetCommonBinariesQuery : AnonymousWebServiceQuery<IList<WebFileOutput>>
	{
		/// <summary>
		/// A null list is not sent at all.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public IList<FileVersion> LocalFiles { get; set; }
	}
}
