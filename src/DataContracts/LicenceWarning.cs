/*
 * Serializable warning attached to a licence, naming the dongle it concerns, a type string and a
 * message.
 */
using DataContracts;
using System;
using System.Runtime.Serialization;

namespace DataContracts
{
	[DataContract]
    public class LicenceWarning
    {
        [DataMember] public Int64 DongleId { get; set; }
        [DataMember] public String Type { get; set; }
        [DataMember] public String Message { get; set; }
	}
}
