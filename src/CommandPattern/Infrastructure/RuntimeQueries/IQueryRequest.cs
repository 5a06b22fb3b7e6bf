namespace CommandPattern.Infrastructure.RuntimeQueries
{
    /// <summary>
    /// Marks a query request.
    /// </summary>
    public interface IQueryRequest
    {
    }
}
