/*
 * Dongle-state-changing query whose result is a WebFileOutput; it adds no members.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
  [DataContract(Name = "CommandPattern.Queries.DownloadLicenceFileQuery")]
  public class DownloadLicenceFileQuery : DongleStateChangingQuery<DataContracts.WebFileOutput>
  {
  }
}
