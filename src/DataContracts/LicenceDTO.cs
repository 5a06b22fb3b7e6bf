/*
 * Licence record exchanged through data contract serialization. It holds identifiers, the
 * activation code, dongle and station binding, binding counts, products, warnings and dates, and
 * no member is marked required.
 */
using DataContracts;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataContracts
{
	[DataContract]
    public class LicenceDTO
    {
		[DataMember]
        public Guid LicenceId { get; set; }
		[DataMember]
        public String ActivationCode { get; set; }
		[DataMember]
        public Int64 DongleId { get; set; }
		/// <summary>
		/// Fingerprint text, which Fingerprint.Parse can split into segments.
		/// </summary>
		[DataMember]
        public String StationFprint { get; set; }
		[DataMember]
        public String StationAlias { get; set; }
		/// <summary>
		/// ExpiryDate and Expires are separate members, and nothing here keeps them in step.
		/// </summary>
		[DataMember]
        public DateTimeOffset ExpiryDate { get; set; }
		[DataMember]
        public int BindingsUsed { get; set; }
		[DataMember]
        public int BindingsMax { get; set; }
		[DataMember]
        public List<ProductItemDTO> Products { get; set; }
		[DataMember]
        public List<LicenceWarning> Warnings { get; set; }
		[DataMember]
        public DateTime? Activated { get; set; }
		[DataMember]
        public DateTime? Updated { get; set; }
		[DataMember]
        public DateTime? Expires { get; set; }
    }
}
