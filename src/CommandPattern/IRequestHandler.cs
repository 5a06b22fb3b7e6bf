namespace CommandPattern
{
    /// <summary>
    /// Defines headler for request.
    /// </summary>
    /// <typeparam name="TRequest">The type of the request.</typeparam>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    public interface IRequestHandler<TRequest, TResult> 
        where TRequest : IRequest<TResult>
    {
        /// <summary>
        /// Handles specified request.
        /// </summary>
        /// <param name="req">The query.</param>
        /// <returns>result of handling</returns>
        TResult Handle(TRequest req);
    }
}
