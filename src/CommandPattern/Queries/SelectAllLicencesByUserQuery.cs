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
  [DataContract(Name = "CommandPattern.Queries.SelectAllLicencesByUserQuery")]
  [KnownType(typeof(OwnerCredentials))]
  public class SelectAllLicencesByUserQuery : WebServiceQuery<IList<LicenceDTO>>
  {
    /// <summary>
    /// Interface-typed member. KnownType on the class allows an OwnerCredentials instance here.
    /// </summary>
    [DataMember]
    public IOwnerCredentials User { get; set; }
    // Checked whether licence is already bounded to provide info in manager
    // Added for change in contracts
    [DataMember]
    public Boolean IncludeAlreadyBinded { get; set; }

  } // SelectAllLicencesByUserQuery
} // CommandPattern.Queries
