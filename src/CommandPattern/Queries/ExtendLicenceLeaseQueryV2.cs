using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query results of a query parameters to lease a new lease-licence on a driven dongle.
  /// Version 2
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.ExtendLicenceLeaseQueryV2Result")]
  public class ExtendLicenceLeaseQueryV2Result : QueryResult<WebFileOutput>
  {}

  /// <summary>
  /// Encapsulates query parameters to lease a new lease-licence on a driven dongle.
  /// V2 - returns a new version of the specification and test files
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.ExtendLicenceLeaseQueryV2")]
  public class ExtendLicenceLeaseQueryV2 : DongleStateChangingQuery<ExtendLicenceLeaseQueryV2Result>
  {
    /// <summary>
    /// Parameterless constructor for SOAP generator compatibility
    /// </summary>
    public ExtendLicenceLeaseQueryV2() { }

    /// <summary>
    /// Passes everything to the base constructor, which rejects null creds, PasswordHash or
    /// machineId. The result wraps a WebFileOutput rather than the plain String of the first
    /// version.
    /// </summary>
    public ExtendLicenceLeaseQueryV2(long id, OwnerCredentials creds, IMachineId machineId, string sessionId) : base(id, creds, machineId, sessionId)
    {}

  }
} // CommandPattern.Queries
