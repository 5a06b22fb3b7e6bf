namespace CommandPattern
{
    /// <summary>
    /// Defines handler for command.
    /// </summary>
    /// <typeparam name="TCommand">The type of the command.</typeparam>
    public interface ICommandHandler<TCommand> where TCommand : ICommand
    {
        /// <summary>
        /// Handles specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns>true if command handled successfully; otherwise false</returns>
        bool Handle(TCommand command);
    }
}
