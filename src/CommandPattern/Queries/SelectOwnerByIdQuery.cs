using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to find owner by id
  /// </summary>
  [DataContract]
  public class SelectOwnerByIdQuery : IQuery<IOwner>
  {
    /// <summary>
    /// When left unset, Id serializes as Guid.Empty.
    /// </summary>
    [DataMember]
    public Guid Id { get; set; }

    [DataMember]
    public string TypeName
    {
      get { return this.GetType().Name; }
      set { } // for serialization needs
    }
  } // SelectOwnerByIdQuery
} // CommandPattern.Queries
