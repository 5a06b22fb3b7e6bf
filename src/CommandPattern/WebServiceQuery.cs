/*
 * Abstract query bases that join the session-bound or the anonymous request base with IQuery;
 * results must be reference types.
 */
using System.Runtime.Serialization;

namespace CommandPattern
{
	[DataContract(Namespace = "CommandPattern")]
	public abstract class WebServiceQuery<TResult> : WebServiceRequest<TResult>, IQuery<TResult> where TResult : class {}
	
	[DataContract(Namespace = "CommandPattern")]
	public abstract class AnonymousWebServiceQuery<TResult> : AnonymousWebServiceRequest<TResult>, IQuery<TResult> where TResult : class { }
}
