namespace ManagerUI.Common
{
    /// <summary>
    /// Sends one command line to the licence manager over a named pipe and keeps its reply.
    /// </summary>
    public interface INamedPipeClient
    {
        /// <summary>
        /// Sends the command and stores the whole reply under the command text.
        /// </summary>
        bool PassCommand(string command);

        /// <summary>
        /// Takes the stored reply of an earlier PassCommand with the same text; each reply only once.
        /// </summary>
        string PopCommandResult(string cmd);
    }
}
