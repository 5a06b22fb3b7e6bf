/*
 * Command carrying a locale string, based on the library's Command type.
 */
using CommandPattern;

namespace ManagerUI.Common.Command
{
    public class SetLocaleCommand : CommandPattern.Command
    {
        public string Locale { get; set; }
    }
}
