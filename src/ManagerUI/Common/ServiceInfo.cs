namespace ManagerUI.Common
{
    /// <summary>
    /// Plain settable service name and description.
    /// </summary>
    public class SystemServiceInfo : ISystemServiceInfo
    {
        ////////////////////////////////////////////////////////////////
        // ISystemServiceInfo impl:
        //
        public string Name
        {
            get; set;
        }
        
        public string Discription
        {
            get; set;
        }
    }
    
    
    /// <summary>
    /// Adds the executable location that installing a service needs.
    /// </summary>
    public class SystemServiceInstallInfo
            : SystemServiceInfo, ISystemServiceInstallInfo
    {
        public IExecutableProperties Executable
        {
            get; set;
        }
    }
}
