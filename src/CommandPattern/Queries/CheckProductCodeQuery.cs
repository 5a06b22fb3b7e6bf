/*
 * Defines an anonymous product-code check query and its result type. The query requires
 * ProductCode and may add a key number, a product number, an activation date and a renewal flag,
 * each dropped from the serialized form when null. The result carries IsValid, optional products
 * and optional warning text.
 */
using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;
using System.Collections.Generic;

namespace CommandPattern.Queries
{
  /// <summary>
  /// Encapsulates data resulting from a "check product code" query
  /// </summary>
  [DataContract(Name = "CommandPattern.Queries.CheckProductCodeQueryResult")]
  public class CheckProductCodeQueryResult : QueryResult
  {
    #region -------------------- Properties -------------------------
    /// <summary>
    /// Nullable but required with EmitDefaultValue false, so serializing while it is null throws;
    /// set it to true or false before sending.
    /// </summary>
    [DataMember(IsRequired = true, EmitDefaultValue =  false)]
    public Boolean? IsValid { get; set; }

    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public List<ProductItemDTO> Products { get; set; }

    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public string WarningMessage { get; set; }

    #endregion
  } // CheckProductCodeQueryResult

  [DataContract(Name = "CommandPattern.Queries.CheckProductCodeQuery")]
  public class CheckProductCodeQuery :
                                      AnonymousWebServiceQuery<CheckProductCodeQueryResult>
  {
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public string ProductCode { get; set; }

    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public ulong? KeyNumber { get; set; }

    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public ulong? ProductNumber { get; set; }

    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public DateTime? ActivationDate { get; set; }

    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public bool? Renewal { get; set; }
    /// <summary>
    /// Вызов из Легкого клиента
    /// </summary>
    public CheckProductCodeQuery() { }

    /// <summary>
    /// Вызов из Coreэф 
    /// </summary>
    public CheckProductCodeQuery(OwnerCredentials creds) :
      base()
    {
      // Creds is inherited; this overload only adds credentials on top of the base constructor,
      // while the parameterless overload sets nothing.
      Creds = creds;
    }
  }// CheckProductCodeQuery
} // CommandPattern.Queries
