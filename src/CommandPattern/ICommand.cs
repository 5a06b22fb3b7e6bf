namespace CommandPattern
{
    /// <summary>
    /// Marks a request that changes state; its handler reports success as bool.
    /// </summary>
    public interface ICommand
    {
    }
}
