namespace ManagerUI.Common
{
    /// <summary>
    /// Each member is a read-write string, one per updater outcome or step named by the member.
    /// </summary>
    public interface IApplicationUpdaterLegend
    {
        string Error { get; set; }
        string Success { get; set; }
        string StationInfo { get; set; }
        string RegisterStation { get; set; }
        string BuildPlugin { get; set; }
        string InstallUpdate { get; set; }
    }
}
