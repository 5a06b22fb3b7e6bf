using System;
using CommandPattern;

namespace ManagerUI.Common.Command
{
    /// <summary>
    /// Outcome of an install: a flag, captured standard output and any exception raised.
    /// </summary>
    public class InstallSystemServiceQueryResult
    {
        public bool Success
        {
            get; set;
        }
        
        public string StdOutput
        {
            get; set;
        }
        
        public Exception Exception
        {
            get; set;
        }
    }
    
    /// <summary>
    /// ServiceInfo may be null when the parameterless constructor is used.
    /// </summary>
    public class InstallSystemServiceCommand : CommandPattern.Command
    {
        public ISystemServiceInstallInfo ServiceInfo
        {
            get; set;
        }
        
        
        public InstallSystemServiceCommand()
        : base()
        {
        }
        
        public InstallSystemServiceCommand(ISystemServiceInstallInfo svc)
        : base()
        {
            ServiceInfo = svc;
        }
        
        public InstallSystemServiceCommand(IExecutableProperties exec)
        : base()
        {
            // Only Executable is set here; Name and Discription stay null.
            this.ServiceInfo = new SystemServiceInstallInfo() {
                Executable = exec
            };
        }
    }
}
