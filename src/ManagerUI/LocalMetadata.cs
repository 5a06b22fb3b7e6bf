using ManagerUI.Common;

namespace ManagerUI
{
    /// <summary>
    /// Service install details read from application settings, with an empty description.
    /// </summary>
    internal class ServiceProperties : ISystemServiceInstallInfo
    {
        ////////////////////////////////////////////////////////////////
        // ISystemServiceInstallInfo impl:
        //
        public string Name
        {
            get { return Properties.Settings.Default.LicensingServiceName; }
        }
        
        public string Discription
        {
            get { return ""; }
        }
        
        public IExecutableProperties Executable
        {
            get; private set;
        }
        
        public ServiceProperties()
        {
            // All instances share the one executable-properties object from ServiceExecutable.
            Executable = ServiceExecutable.Instance;
        }
    }
    
    
    /// <summary>
    /// Executable location backed by application settings.
    /// </summary>
    internal class ServiceExecutableProperties : IExecutableProperties
    {
        public string Path
        {
            get
            {
                return Properties.Settings.Default.LicenceManagerPath;
            }
            set
            {
                // Saving straight away makes the new path survive a restart; SaveFile.Folder
                // follows it.
                Properties.Settings.Default["LicenceManagerPath"] = value;
                Properties.Settings.Default.Save();
            }
        }
        
        public string Name
        {
            get
            {
                return Properties.Settings.Default.LicenceManagerFilename;
            }
        }
        
        public ServiceExecutableProperties()
                : base()
        {
        }
    }
    
    /// <summary>
    /// Holds the single shared executable-properties instance.
    /// </summary>
    public sealed class ServiceExecutable
    {
        public static IExecutableProperties Instance
        {
            get
            {
                return _instance;
            }
        }
        
        public ServiceExecutable()
        {
        }
        
        private static readonly IExecutableProperties _instance = new ServiceExecutableProperties();
    }
}
