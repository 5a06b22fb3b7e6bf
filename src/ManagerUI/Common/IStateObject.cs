namespace ManagerUI.Common
{
    /// <summary>
    /// State that tells its observers when it changes.
    /// </summary>
    public interface IStateObject
    {
        event System.EventHandler StateChanged;
    }
}
