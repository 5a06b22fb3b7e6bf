/*
 * Base for web service queries that need a session, credentials and a machine id and return a
 * reference-type result.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
    [DataContract(Namespace = "CommandPattern")]
    public abstract class WebServiceQuery<TResult> : WebServiceRequest<TResult>, IQuery<TResult> where TResult : class
    {
    }
}
