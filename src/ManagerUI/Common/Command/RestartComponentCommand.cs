/*
 * Restart command whose CommandLine is the chosen component's enum name, such as "web"; the
 * parameterless constructor picks lic.
 */
namespace ManagerUI.Common.Command
{
    public class RestartComponentCommand : LicenceManagerCommand
    {
        public enum ComponentType
        {
            tcp,
            web,
            lic
        }

        public RestartComponentCommand() : this(ComponentType.lic) { }

        public RestartComponentCommand(ComponentType type)
        {
            CommandLine = type.ToString();
        }
    }
}
