/*
 * Read-only named station parameter carrying a string and two int values.
 */
namespace DataContracts
{
    public interface IStationParameter
    {
        string Name { get; }
        string StrValue { get; }
        int IntValue { get; }
        int HexValue { get; }
    }
}
