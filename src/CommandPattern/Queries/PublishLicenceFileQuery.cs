using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates parameters of a query to download a license from a driven api-dongle.
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.PublishLicenceFileQuery")]
  public class PublishLicenceFileQuery :
    DongleStateChangingQuery<String>,
    IQueryRequest
  {
    public PublishLicenceFileQuery()
    {
    }

    /// <summary>
    /// Copies only DongleId, Creds and MachineId from the download query, and bypasses the base
    /// constructor's null checks. A null caller throws NullReferenceException.
    /// </summary>
    public PublishLicenceFileQuery(DownloadLicenceFileQuery caller)
    {
      this.DongleId = caller.DongleId;
      this.Creds = caller.Creds;
      this.MachineId = caller.MachineId;
    }
  } // PublishLicenceFileQuery
} // CommandPattern.Queries
