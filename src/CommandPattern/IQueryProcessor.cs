namespace CommandPattern
{
    /// <summary>
    /// Defines query processor
    /// </summary>
    public interface IQueryProcessor
    {
        /// <summary>
        /// Processes specified query.
        /// </summary>
        /// <typeparam name="TResult">The type of the result of query.</typeparam>
        /// <param name="query">The query.</param>
        /// <returns>The result of query execution.</returns>
        TResult Process<TResult>(IQuery<TResult> query) where TResult : class;
    }
}
