/*
 * Base for plain queries with a reference-type result; Request gives each instance a fresh Id.
 */
using System.Runtime.Serialization;

namespace CommandPattern
{
    [DataContract(Namespace = "CommandPattern")]
    public abstract class Query<TResult> : Request<TResult>, IQuery<TResult> where TResult : class
    {
        protected Query()
        { }
    }
}
