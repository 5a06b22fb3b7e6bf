using DataImpl;
using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to find station 
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.SelectWorkstationQuery")]
  [KnownType(typeof(MachineId))]
  [KnownType(typeof(Workstation))]
  public class SelectWorkstationQuery : Query<IWorkstation>
  {
    /// <summary>
    /// These properties lack DataMember, so under DataContract they are not serialized.
    /// </summary>
    public IMachineId MachineId { get; set; }

    public OwnerCredentials Owner { get; set; }
  } // SelectWorkstationQuery
} // CommandPattern.Queries
