using System.Collections.Generic;
using DataContracts;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to read product items by product code
  /// </summary>
  public class ReadProductCodeQuery : Query<IList<IProductItem>>
  {
    public string ProductCode { get; set; }

    /// <summary>
    /// Returns the runtime type name, so a subclass reports its own name.
    /// </summary>
    public string TypeName
    {
      get { return this.GetType().Name; }
    }
  }
}
