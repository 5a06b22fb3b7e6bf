namespace ManagerUI.Common.Command
{
    /// <summary>
    /// Carries only what the web service command base provides.
    /// </summary>
    public class LoadAndInstallProtectedDllCommand : CommandPattern.Commands.WebServiceCommand
    {
    }
}
