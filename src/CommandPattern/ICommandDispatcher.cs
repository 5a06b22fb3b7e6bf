using System;

namespace CommandPattern
{
    /// <summary>
    /// Defines command dispatcher.
    /// </summary>
    public interface ICommandDispatcher
    {
        /// <summary>
        /// T selects which commands the action is registered for; the action itself receives them
        /// typed only as ICommand.
        /// </summary>
        void Subscribe<T>(Action<ICommand> action) where T : ICommand;

        /// <summary>
        /// Triggers specified command.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="command">The command.</param>
        void Trigger<T>(T command) where T : ICommand;

        /// <summary>
        /// Triggers specified command.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="command">The command.</param>
        /// <param name="type">The type of handler.</param>
        void Trigger<T>(T command, Type type) where T : ICommand;
    }
}
