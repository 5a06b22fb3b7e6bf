using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to find owner by email
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.SelectOwnerByEmailQuery")]
  public class SelectOwnerByEmailQuery : Query<IOwner>
  {
    /// <summary>
    /// Plain string, with no address format check in this contract.
    /// </summary>
    [DataMember]
    public string Email { get; set; }
  } // SelectOwnerByEmailQuery
} // CommandPattern.Queries
