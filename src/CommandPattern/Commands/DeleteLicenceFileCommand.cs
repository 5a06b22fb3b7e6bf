using DataContracts;
using CommandPattern.Infrastructure.RuntimeQueries;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
  /// <summary>
  /// Encapsulates parameters of a command to delete the licence file on the driven api-dongle.
  /// </summary>
  [DataContract(Name = "CommandPattern.Commands.DeleteLicenceFileCommand")]
  public class DeleteLicenceFileCommand : DongleStateChangingCommand
  {
  } // DeleteLicenceFileCommand
} // CommandPattern.Commands
