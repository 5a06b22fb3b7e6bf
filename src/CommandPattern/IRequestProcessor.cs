namespace CommandPattern
{
    /// <summary>
    /// Defines request processor
    /// </summary>
    public interface IRequestProcessor
    {
        /// <summary>
        /// Processes specified request.
        /// </summary>
        /// <typeparam name="TResult">The type of the result of query.</typeparam>
        /// <param name="query">The query.</param>
        /// <returns>The result of query execution.</returns>
        TResult Process<TResult>(IRequest<TResult> query);
    }
}
