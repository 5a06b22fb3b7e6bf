namespace ManagerUI.Common
{
    /// <summary>
    /// The name and description a system service is installed under.
    /// </summary>
    public interface ISystemServiceInfo
    {
        string Name { get; }
        string Discription { get; }
    }

    /// <summary>
    /// What installing a system service needs: its name, description and executable.
    /// </summary>
    public interface ISystemServiceInstallInfo : ISystemServiceInfo
    {
        IExecutableProperties Executable { get; }
    }

    /// <summary>
    /// The service executable: its file name and the full path it is installed at.
    /// </summary>
    public interface IExecutableProperties
    {
        string Path { get; set; }
        string Name { get; }
    }
}
