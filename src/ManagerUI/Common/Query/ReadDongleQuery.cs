/*
 * Empty class with no base type, interfaces or members.
 */
namespace ManagerUI.Common.Query
{
    public class ReadDongleQuery
    {
    }
}
