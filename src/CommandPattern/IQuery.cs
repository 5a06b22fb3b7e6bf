namespace CommandPattern
{
    /// <summary>
    /// Marks a request that returns a result of type TResult.
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    public interface IQuery<TResult>
    {
    }
}
