namespace CommandPattern
{
    /// <summary>
    /// Marks a command request.
    /// </summary>
    public interface ICommandRequest
    {
    }
}
