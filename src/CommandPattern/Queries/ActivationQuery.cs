/*
 * Data contracts for activating a licence on a dongle and for its reply. The query carries a
 * required product code, with an optional version and start date. The result wraps a success flag
 * and a message in the shared QueryResult envelope.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Security;
using DataContracts;
using DataImpl;

namespace CommandPattern.Queries
{
	/// <summary>
	/// The contract name keeps a DataContracts.Queries prefix, so the wire name differs from this
	/// class's namespace, and both ends must use the same name.
	/// </summary>
	[DataContract(Name = "DataContracts.Queries.ActivationResult")]
	public class ActivationResult
	{
		public ActivationResult() { }
		public ActivationResult(bool success, string message)
		{
			Success = success;
			Message = message;
		}

		[DataMember]
		public bool Success { get; set; }
		[DataMember]
		public string Message { get; set; }
	}

	[DataContract(Name = "CommandPattern.Queries.ActivateDongleLicenceQueryResult")]
	public class ActivateDongleLicenceQueryResult : QueryResult<ActivationResult>
	{
	}

	[DataContract(Name = "CommandPattern.Queries.ActivateDongleLicenceQuery")]
	public class ActivateDongleLicenceQuery : DongleStateChangingQuery<ActivateDongleLicenceQueryResult>
	{
		/// <summary>
		/// Nullable with EmitDefaultValue off, so an unset version or start date is left out of the
		/// message entirely.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public int? Version { get; set; }

		/// <summary>
		/// Required but not emitted when null, so serializing a null product code throws.
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = false)]
		public string ProductCode { get; set; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DateTime? DateFrom { get; set; }
	}
}
