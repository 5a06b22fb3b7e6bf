/*
 * Gives web service requests a required dongle id and the state-changing request interface; a zero
 * id, being the unsent default, cannot meet IsRequired.
 */
using System.Runtime.Serialization;

namespace CommandPattern
{
	[DataContract(Namespace = "CommandPattern")]
	public abstract class DongleStateChangingRequest<TResult> : WebServiceRequest<TResult>, IDongleStateChangingRequest<TResult>
	{
		[DataMember(IsRequired = true, EmitDefaultValue = false)]
		public long DongleId { get; set; }
	}
}
