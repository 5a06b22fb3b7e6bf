/*
 * A query for a user's licence list, with a flag for including already bound ones and
 * OwnerCredentials known for the interface member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{

    [KnownType(typeof(OwnerCredentials))]
    [DataContract(Name = "CommandPattern.Queries.SelectAllLicencesByUserQuery")]
    public class SelectAllLicencesByUserQuery : WebServiceQuery<IList<LicenceDTO>>
    {
        [DataMember]
        public IOwnerCredentials User { get; set; }

        [DataMember]
        public bool IncludeAlreadyBinded { get; set; }
    }
}
