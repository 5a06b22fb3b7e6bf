using System;
using System.Collections.Generic;
using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to return all licences for specific user
  /// with some additional logic(log login attempt etc)
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.SelectAllLicencesByUserQueryV2Result")]
  public class SelectAllLicencesByUserQueryV2Result : QueryResult<IList<LicenceDTO>>
  {}

  /// <summary>
  /// Encapsulates query parameters to return all licences for specific user
  /// with some additional logic(log login attempt etc)
  /// Version 2
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.SelectAllLicencesByUserQueryV2")]
  public class SelectAllLicencesByUserQueryV2 : WebServiceQuery<SelectAllLicencesByUserQueryV2Result>
  {
    // Checked whether licence is already bounded to provide info in manager
    // Added for change in contracts
    [DataMember]
    public Boolean IncludeAlreadyBinded { get; set; }

  } // SelectAllLicencesByUserQueryV2
} // CommandPattern.Queries
