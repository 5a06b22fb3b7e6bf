using System;
using System.Runtime.Serialization;
using DataContracts;
using CommandPattern.Infrastructure.RuntimeQueries;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Base class for queries that change the state of a driven dongle.
  /// </summary>
  [DataContract(Namespace = "CommandPattern")]
  public abstract class DongleStateChangingQuery<TResult> : DongleStateChangingRequest<TResult>, IQuery<TResult>, IQueryRequest where TResult : class
  {
    /// <summary>
    /// Parameterless constructor for SOAP generator compatibility
    /// </summary>
    public DongleStateChangingQuery() {}

    /// <summary>
    /// Builds a query for one dongle. creds, creds.PasswordHash and machineId must be non-null, or
    /// ArgumentNullException is thrown before any field is set. sessionId may be null.
    /// </summary>
    public DongleStateChangingQuery(
      long           id,
      OwnerCredentials creds,
      IMachineId     machineId,
      string         sessionId)
    {
      if (creds == null) throw new ArgumentNullException("Creds");
      if (creds.PasswordHash == null) throw new ArgumentNullException("Creds.PasswordHash");
      if (machineId == null) throw new ArgumentNullException("MachineId");

      DongleId = id;
      Creds = creds;
      MachineId = machineId;
      WebSessionToken = sessionId;
    }
  } // DongleStateChangingQuery
} // CommandPattern.Queries
