/*
 * Creates a new SystemService for the given name on each call, passing 10000 as the second
 * argument.
 */
using ManagerUI.Common;

namespace ManagerUI.DomainLayer
{
    public class SystemServiceResolver : ISystemServiceResolver
    {
        public ISystemService GetInstance(string name)
        {
            return new SystemService(name, 10000);
        }
    }
}
