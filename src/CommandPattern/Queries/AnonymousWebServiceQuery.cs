/*
 * Base for anonymous web service queries, where owner credentials are optional and the result is a
 * reference type.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
    [DataContract(Namespace = "CommandPattern")]
    public abstract class AnonymousWebServiceQuery<TResult> : AnonymousWebServiceRequest<TResult>, IQuery<TResult> where TResult : class
    {
    }
}
