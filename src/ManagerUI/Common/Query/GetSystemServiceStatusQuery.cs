/*
 * Query for the system service status; it carries no fields.
 */
using CommandPattern;

namespace ManagerUI.Common.Query
{
    public class GetSystemServiceStatusQuery : Query<ISystemServiceStatus>
    { }
}
