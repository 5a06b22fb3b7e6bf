/*
 * Defines the workstation check query, which sends BuildArguments as Platform. Its result holds
 * three flags: whether the workstation is registered, whether the owner is correct, and whether
 * the plugin is cached.
 */
using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;
using DataImpl;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates data resulting from a "check workstation" query
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.CheckWorkstationQueryResult")]
  public class CheckWorkstationQueryResult : QueryResult
  {
    #region -------------------- Properties -------------------------

    /// <summary>
    /// Plain Booleans with default DataMember settings, so false is emitted rather than omitted.
    /// </summary>
    [DataMember]
    public Boolean IsRegistered { get; set; }

    [DataMember]
    public Boolean CorrectOwner { get; set; }

    [DataMember]
    public Boolean PluginIsCached { get; set; }

    #endregion
  } // CheckWorkstationQueryResult

  [DataContract(Name = "CommandPattern.Queries.CheckWorkstationQuery")]
  public class CheckWorkstationQuery : WebServiceQuery<CheckWorkstationQueryResult>
  {
    [DataMember]
    public BuildArguments Platform { get; set; }
  } // CheckWorkstationQuery
} // CommandPattern.Queries
