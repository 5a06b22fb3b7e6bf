/*
 * Query for an IStateObject; it carries no fields.
 */
using CommandPattern;

namespace ManagerUI.Common.Query
{
    public class GetStateObjectQuery : Query<IStateObject>
    {
    }
}
