using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
    /// <summary>
    /// Neither property is marked DataMember, so under this DataContract both are left out when
    /// serialized.
    /// </summary>
    [DataContract(Name="CommandPattern.Queries.SelectWorkstationQuery"),
     KnownType(typeof(DataImpl.Workstation)),
     KnownType(typeof(MachineId))]
    public class SelectWorkstationQuery : Query<IWorkstation>
    {
        public IMachineId MachineId { get; set; }

        public OwnerCredentials Owner { get; set; }
    }
}
