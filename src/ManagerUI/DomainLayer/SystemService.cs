/*
 * Wraps one Windows service, found by name, with start, stop and restart operations that report
 * success as a bool. Each operation goes through TryPerform: it looks the controller up again,
 * waits out any pending transition, then runs the action. A timeout becomes false, and
 * access-denied for a non-administrator becomes RequiresElevatedException. Path reads the
 * executable path from the registry once and then reuses it.
 */
using System;
using System.ServiceProcess;
using Microsoft.Win32;
using ManagerUI.Common;
using System.Security.Principal;

namespace ManagerUI.DomainLayer
{
    public class SystemService : ISystemService, ISystemServiceStatus
    {
        #region Member Variables
        private const int AccessDeniedErrorCode = 5;
        /// <summary>
        /// Wait limit for each status change; the constructor takes milliseconds and defaults to
        /// ten seconds.
        /// </summary>
        private readonly TimeSpan _timeout;
        private ServiceController _service;    
        private string _imagePath;
        #endregion // Member Variables

        #region Interface Methods

        public bool IsInstalled { get { return _service != null; } }
        public bool IsRunning
        {
            get
            {
                if (!IsInstalled) { return false; }
                return (_service.Status == ServiceControllerStatus.Running);
            }
        }

        public string Name { get; private set; }
        public string Path {
            get
            {
                if (!IsInstalled) { return String.Empty; }

                // The registry is read only on the first call for an installed service.
                return _imagePath = _imagePath ?? GetImagePath();
            }
        }
        #endregion // Interface Methods

        public SystemService(string Name, int timeout = 10000) 
        {
            this.Name = Name;

            // A service that is not installed still produces an object; IsInstalled stays false
            // until a later Connect finds it.
            Connect();

            _timeout = TimeSpan.FromMilliseconds(timeout);
        }

        public bool Connect()
        {
            _service = ServiceControllerFactory.GetInstance(Name);
            return (_service != null);
        }

        public bool Start()
        {
            return TryPerform(() => 
            {
                if (_service.Status != ServiceControllerStatus.Running)
                {
                    _service.Start();
                    // WaitForStatus blocks for up to _timeout and throws
                    // System.ServiceProcess.TimeoutException, which TryPerform turns into false.
                    _service.WaitForStatus(ServiceControllerStatus.Running, _timeout);
                }
    
                return true;
            });
        }

        public bool Stop()
        {
            return TryPerform(() =>
            {
                if (_service.Status != ServiceControllerStatus.Stopped)
                {
                    _service.Stop();
                    _service.WaitForStatus(ServiceControllerStatus.Stopped, _timeout);
                }

                return true;
            });
        }

        public bool Restart()
        {
            return TryPerform(() =>
            {
                // Stop and Start each run their own TryPerform, so a stop timeout returns false
                // there and Start still runs. Restart ignores both results and returns true unless
                // one of them throws.
                Stop();
                System.Threading.Thread.Sleep(1000);
                Start();

                return true;
            });
        }

        #region Private Methods

        private static bool IsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        private bool WaitOnPending()
        {
            // A service caught mid-transition is allowed to settle first; a timeout here makes the
            // operation return false.
            if (_service.Status == ServiceControllerStatus.StartPending)
            {
                _service.WaitForStatus(ServiceControllerStatus.Running, _timeout);
            }

            if (_service.Status == ServiceControllerStatus.StopPending)
            {
                _service.WaitForStatus(ServiceControllerStatus.Stopped, _timeout);
            }

            return true;
        }

        private bool TryPerform(Func<bool> serviceAction)
        {
            if (!IsInstalled) 
                throw new ApplicationException("Service is not installed."); 

            try
            {
				
                // Connect refreshes _service before every action. If the service has disappeared
                // since the last lookup, short-circuiting returns false without running the
                // action.
                return Connect() && WaitOnPending() && serviceAction();
            }
            catch (InvalidOperationException e)
            {
                var win32Exception = e.InnerException as System.ComponentModel.Win32Exception;
                if (win32Exception == null) { throw e; }

                // A non-administrator who is denied access gets RequiresElevatedException; any
                // other Win32 failure, including access denied for an administrator, becomes an
                // ApplicationException with the composite message.
                if (!IsAdministrator() && win32Exception.NativeErrorCode == AccessDeniedErrorCode)
                {
                    throw new RequiresElevatedException();
                }

                throw new ApplicationException(ManagerUI.Common.ExceptionHandling.GetCompositeMessage(e));
            }
            catch (System.ServiceProcess.TimeoutException)
            {
                return false;
            }            
        }

        private string GetImagePath()
        {
            const string keyFormat = @"SYSTEM\CurrentControlSet\Services\{0}";

            string key = string.Format(keyFormat, this.Name);
   
            using (var localmachine = Registry.LocalMachine)
            using (var service = localmachine.OpenSubKey(key))
            {
                // Reads the ImagePath value under the service's key in HKLM and expands any
                // %VARIABLE% references in it.
                string rawImagePath = service.GetValue("ImagePath").ToString();
                return Environment.ExpandEnvironmentVariables(rawImagePath);
            }           
        }
        #endregion
    }
}
