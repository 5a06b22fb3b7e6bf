/*
 * One station parameter: a tag plus string, unsigned 64-bit value and int hash fields, all
 * settable.
 */
namespace DataContracts
{
    public interface IStationInfoParameter
    {
        string Tag { get; set; }
        string String { get; set; }
        ulong Value { get; set; }
        int Hash { get; set; }
    }
}
