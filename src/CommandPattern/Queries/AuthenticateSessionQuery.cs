/*
 * Anonymous query returning a UserSession for credentials that are required on the wire.
 * ForceRecheck satisfies ICaching but has no DataMember, so serialization does not carry it.
 */
using System;
using DataContracts;
using System.Runtime.Serialization;
using CommandPattern.Infrastructure.RuntimeQueries;

namespace CommandPattern.Queries
{
  [DataContract(Name = "CommandPattern.Queries.AuthenticateSessionQuery")]
  [KnownType(typeof(OwnerCredentials))]
  public class AuthenticateSessionQuery : AnonymousWebServiceQuery<UserSession>, ICaching
  {
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    public IOwnerCredentials UserCredentials { get; set; }

    // ICaching
    public Boolean ForceRecheck { get; set; }
  } // AuthenticateSessionQuery
} // CommandPattern.Queries
