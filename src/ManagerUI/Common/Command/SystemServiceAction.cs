namespace ManagerUI.Common.Command
{
    /// <summary>
    /// What to do with the licence manager's system service.
    /// </summary>
    public enum SystemServiceAction
    {
        Connect,
        Start,
        Stop,
        Restart
    }
}
