using System;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;
using DataContracts;
using DataImpl;

namespace CommandPattern.Commands
{
  /// <summary>
  /// Command that encapsulate a team name that will be built
  /// </summary>
  [DataContract(Name = "CommandPattern.Commands.BuildProtectedDllCommand")]
  public class BuildProtectedDllCommand : WebServiceCommand
  {
    /// <summary>
    /// Team name
    /// </summary>
    [DataMember]
    public BuildArguments BuildArguments { get; set; }

    /// <summary>
    /// When left unset, OwnerId serializes as Guid.Empty.
    /// </summary>
    [DataMember]
    public Guid OwnerId { get; set; }
  }
}
