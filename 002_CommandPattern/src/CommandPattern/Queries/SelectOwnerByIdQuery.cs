/*
 * Query that selects one owner by its Guid.
 */
using System;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
    [DataContract]
    public class SelectOwnerByIdQuery : IQuery<DataContracts.IOwner>
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string TypeName
        {
            // Reports the runtime type name; the empty setter lets deserialization assign it
            // without effect.
            get { return GetType().Name; }
            set { } // for serialization needs
        }
    }
}
