using CommandPattern;
using CommandPattern.Commands;

namespace ManagerUI.Common
{
    /// <summary>
    /// Identifies which licence file to download, for which dongle, owner and station.
    /// </summary>
    public class DownloadLicenceFileCommand
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LicenceId
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DongleId
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerId
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StationFprint
        {
            get;
            set;
        }
    }
}
