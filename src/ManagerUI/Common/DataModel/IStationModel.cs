namespace ManagerUI.Common
{
    /// <summary>
    /// A station connected to the licence manager.
    /// </summary>
    public interface IStationModel
    {
    }
}
