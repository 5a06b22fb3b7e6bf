using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates parameters of a query results to download a license from a driven api-dongle.
  /// Version 2
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.PublishLicenceFileQueryV2Result")]
  public class PublishLicenceFileQueryV2Result : QueryResult<WebFileOutput>
  {}
  
  /// <summary>
  /// Encapsulates parameters of a query to download a license from a driven api-dongle.
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.PublishLicenceFileQueryV2")]
  public class PublishLicenceFileQueryV2 : DongleStateChangingQuery<PublishLicenceFileQueryV2Result>
  {
    /// <summary>
    /// Optional, and a null Version is omitted from the message.
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public Int32? Version { set; get; }

    /// <summary>
    /// Parameterless constructor for SOAP generator compatibility
    /// </summary>
    public PublishLicenceFileQueryV2() { }

    /// <summary>
    /// Copies only DongleId, Creds and MachineId. The base constructor's null checks are not run on
    /// this path.
    /// </summary>
    public PublishLicenceFileQueryV2(DownloadLicenceFileQuery caller)
    {
      DongleId = caller.DongleId;
      Creds = caller.Creds;
      MachineId = caller.MachineId;
    }

    /// <summary>
    /// On this path the base constructor rejects null creds, PasswordHash or machineId.
    /// </summary>
    public PublishLicenceFileQueryV2(long id, OwnerCredentials creds, IMachineId machineId, string sessionId) : base(id, creds, machineId, sessionId)
    {}

  } // PublishLicenceFileQueryV2
} // CommandPattern.Queries
