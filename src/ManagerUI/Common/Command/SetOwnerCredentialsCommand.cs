/*
 * Command carrying owner credentials as an IOwnerCredentials, based on the library's Command type.
 */
using CommandPattern;
using DataContracts;

namespace ManagerUI.Common.Command
{
    public class SetOwnerCredentialsCommand : CommandPattern.Command
    {
        public IOwnerCredentials Owner { get; set; }
    }
}
