/*
 * Command carrying one SystemServiceAction to perform, based on the library's Command type.
 */
using CommandPattern;

namespace ManagerUI.Common.Command
{
    public class SystemServiceCommand : CommandPattern.Command
    {
        public SystemServiceAction Action { get; set; }
    }
}
