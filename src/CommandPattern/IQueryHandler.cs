namespace CommandPattern
{
    /// <summary>
    /// Defines handler for query.
    /// </summary>
    /// <typeparam name="TQuery">The type of the query.</typeparam>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    public interface IQueryHandler<TQuery, TResult> where TQuery : IQuery<TResult>
    {
        /// <summary>
        /// Handles specified query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>The result of query execution.</returns>
        TResult Handle(TQuery query);
    }
}
