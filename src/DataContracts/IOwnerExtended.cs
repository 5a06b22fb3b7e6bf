/*
 * Extends IOwner with read-only full name, patronym, INN, KPP and free-form info strings.
 */
namespace DataContracts
{
    public interface IOwnerExtended : IOwner
    {
        string FullName { get; }
        string Patronym { get; }
        string INN { get; }
        string KPP { get; }
        string MiscInfo { get; }
    }
}
