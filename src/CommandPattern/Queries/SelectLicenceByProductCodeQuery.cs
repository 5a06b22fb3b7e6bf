using DataContracts;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates query parameters to find licence by product code
  /// </summary>
  [DataContract]
  [KnownType(typeof(OwnerCredentials))]
  public class SelectLicenceByProductCodeQuery : Query<ILicence>
  {
    [DataMember]
    public string ProductCode { get; set; }

    /// <summary>
    /// Interface-typed member. The class-level KnownType lets OwnerCredentials serialize here.
    /// </summary>
    [DataMember]
    public IOwnerCredentials Owner { get; set; }

    [DataMember]
    public string TypeName
    {
      get { return this.GetType().Name; }
      set { } // for serialization needs
    }
  }
}
