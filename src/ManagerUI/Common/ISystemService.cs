namespace ManagerUI.Common
{
    /// <summary>
    /// The state of the licence manager's system service: whether it is installed and running.
    /// </summary>
    public interface ISystemServiceStatus
    {
        bool IsInstalled { get; }
        bool IsRunning { get; }
    }

    /// <summary>
    /// The licence manager's system service by name: its executable path (the service's image
    /// path) and its control. Connect looks the service up again and tells whether it is installed.
    /// </summary>
    public interface ISystemService : ISystemServiceStatus
    {
        string Name { get; }
        string Path { get; }

        bool Connect();
        bool Start();
        bool Stop();
        bool Restart();
    }

    /// <summary>
    /// Gives the system service of a name.
    /// </summary>
    public interface ISystemServiceResolver
    {
        ISystemService GetInstance(string name);
    }
}
