using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to lease the license on the driven dongle.
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.ExtendLicenceLeaseQuery")]
  public class ExtendLicenceLeaseQuery : DongleStateChangingQuery<String>
  {
  }
} // CommandPattern.Queries
