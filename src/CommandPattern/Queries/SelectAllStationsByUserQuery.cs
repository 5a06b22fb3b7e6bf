using System.Collections.Generic;
using DataContracts;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to return stations by user
  /// </summary>
  public class SelectAllStationsByUserQuery : Query<IList<IWorkstation>>
  {
    public IOwner Owner { get; set; }

    /// <summary>
    /// Returns the runtime type name, so a subclass reports its own name.
    /// </summary>
    public string TypeName
    {
      get { return this.GetType().Name; }
    }
  }
}
