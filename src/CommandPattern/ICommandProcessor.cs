namespace CommandPattern
{
    /// <summary>
    /// Defines command processor.
    /// </summary>
    public interface ICommandProcessor
    {
        /// <summary>
        /// Processes specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>true if command handled successfully; otherwise</returns>
        bool Process(ICommand command);
    }
}
