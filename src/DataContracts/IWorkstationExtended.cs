/*
 * Workstation contract extended with a settable IStationInfo parameter list.
 */
namespace DataContracts
{
    public interface IWorkstationExtended : IWorkstation
    {
        IStationInfo StationInfo { get; set; }
    }
}
