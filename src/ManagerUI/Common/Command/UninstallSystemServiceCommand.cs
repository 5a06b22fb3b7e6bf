using CommandPattern;

namespace ManagerUI.Common.Command
{
    /// <summary>
    /// Names the system service to remove.
    /// </summary>
    public class UninstallSystemServiceCommand : CommandPattern.Command
    {
        public string ServiceName
        {
            get; set;
        }
    }
    
    public static class UninstallSystemServiceCommandHandlerExt
    {
        /// <summary>
        /// Lets a caller uninstall by name without building the command itself.
        /// </summary>
        public static bool Handle(this ICommandHandler<UninstallSystemServiceCommand> handler, string name)
        {
            return handler.Handle(new UninstallSystemServiceCommand() { ServiceName = name });
        }
    }
}
