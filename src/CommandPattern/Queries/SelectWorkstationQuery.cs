/*
 * Holds the parameters of a workstation lookup that returns IWorkstation, serialized under a fixed
 * contract name.
 */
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
    /// Interface-typed, so the class-level KnownType for MachineId lets that concrete type
    /// serialize here.
    /// </summary>
    [DataMember]
    public IMachineId MachineId { get; set; }

    [DataMember]
    public OwnerCredentials Owner { get; set; }
  } // SelectWorkstationQuery
} // CommandPattern.Queries
