/*
 * Holds a serializable snapshot of a licence: its identifiers, the fingerprint and alias of the
 * bound station, the expiry, the binding counts and the product list, all as DataMember
 * properties.
 */
using System;
using System.Collections.Generic;

namespace DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    public class LicenceDTO
    {
        [DataMember]
        public Guid LicenceId { get; set; }
        [DataMember]
        public string ActivationCode { get; set; }
        [DataMember]
        public long DongleId { get; set; }
        [DataMember]
        public string StationFprint { get; set; }
        [DataMember]
        public string StationAlias { get; set; }
        [DataMember]
        public DateTimeOffset ExpiryDate { get; set; }
        [DataMember]
        public int BindingsUsed { get; set; }
        [DataMember]
        public int BindingsMax { get; set; }

        /// <summary>
        /// Stays null after deserialization if the message omits it.
        /// </summary>
        [DataMember]
        public List<ProductItemDTO> Products { get; set; }
    }  



}
