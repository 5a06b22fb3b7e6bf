/*
 * Finds a Windows service by exact, case-sensitive ServiceName and returns null when none matches.
 */
using System.ServiceProcess;
using System.Linq;

namespace ManagerUI.DomainLayer
{
    public static class ServiceControllerFactory
    {
        public static ServiceController GetInstance(string name)
        {
            return 
                ServiceController.GetServices()
                    .FirstOrDefault(s => s.ServiceName == name);
        }
    }
}
