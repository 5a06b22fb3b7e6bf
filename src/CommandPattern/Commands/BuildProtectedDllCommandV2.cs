using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;
using DataContracts;
using DataImpl;

namespace CommandPattern.Commands
{
  /// <summary>
  /// Command that encapsulate a team name that will be built with 2 combo
  /// </summary>
  [DataContract(Name = "CommandPattern.Commands.BuildProtectedDllCommandV2")]
  public class BuildProtectedDllCommandV2 : BuildProtectedDllCommand
  { 
  }
}
