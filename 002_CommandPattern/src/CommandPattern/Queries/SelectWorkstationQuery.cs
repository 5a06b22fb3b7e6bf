/*
 * Query for a workstation by machine id and owner credentials.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
    /// <summary>
    /// The KnownType entries let the serializer handle the concrete Workstation result and a
    /// MachineId behind the IMachineId property.
    /// </summary>
    [DataContract(Name="CommandPattern.Queries.SelectWorkstationQuery"),
     KnownType(typeof(DataImpl.Workstation)),
     KnownType(typeof(MachineId))]
    public class SelectWorkstationQuery : Query<IWorkstation>
    {
        [DataMember]
        public IMachineId MachineId { get; set; }

        [DataMember]
        public OwnerCredentials Owner { get; set; }
    }
}
