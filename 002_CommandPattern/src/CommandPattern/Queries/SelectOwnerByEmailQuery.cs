/*
 * An owner query by email string that also lists IRequest<IOwner> directly, alongside its query
 * base.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{

    [DataContract(Name = "CommandPattern.Queries.SelectOwnerByEmailQuery")]
    public class SelectOwnerByEmailQuery : Query<IOwner>, IRequest<IOwner>
    {
        [DataMember]
        public string Email { get; set; }
    }
}
