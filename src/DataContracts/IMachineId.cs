/*
 * Machine identifier contract: a string value and an IsValid check.
 */
namespace DataContracts
{
    public interface IMachineId
    {
        string Value { get; }
        bool IsValid();
    }
}
