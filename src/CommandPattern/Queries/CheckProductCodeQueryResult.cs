/*
 * Serializable result of a product code check, carrying a nullable validity flag.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
	[DataContract(Name = "CommandPattern.Queries.CheckProductCodeQueryResult")]
	public class CheckProductCodeQueryResult
	{
		[DataMember(IsRequired = true, EmitDefaultValue = false)]
		public bool? IsValid { get; set; }
	}
}
