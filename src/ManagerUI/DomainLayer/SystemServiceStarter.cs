/*
 * Makes sure the service is present and started. If Connect fails, it runs the installer and
 * fetches a fresh service object. It then throws ApplicationException when Start returns false;
 * exceptions from the installer propagate unchanged.
 */
using System;

using ManagerUI.Common;

namespace ManagerUI.DomainLayer 
{
    public class SystemServiceStarter : StartupCommandHandler
    {
        private readonly Func<ISystemService> _getService;
        private readonly SystemServiceInstaller _installer;    

        public SystemServiceStarter(Func<ISystemService> getService, SystemServiceInstaller installer)
        {
            _getService = getService;
            _installer = installer;
        }

        public override void Handle()
        { 
            var svc = _getService();

            if (!ServiceExists(svc))
            {
                _installer.Handle();
                // A new instance is requested after installation instead of reusing the one that
                // failed to connect.
                svc = _getService();
            }

            if (!svc.Start())
            {
                throw new ApplicationException("Unable to start up the Licensing service, please, perform the installation manually or restart with administrative privileges.");   
            }
        }
    }
}
