using DataContracts;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// What the About dialog shows: the owner, the licence manager's status and the version.
    /// </summary>
    public interface IApplicationInfoObject
    {
        IOwnerCredentials Dorritec { get; set; }
        IOwnerCredentials Owner { get; set; }
        string CurrentStatus { get; set; }
        string OwnerEmail { get; }
        string CurrentVersion { get; set; }
    }
}
