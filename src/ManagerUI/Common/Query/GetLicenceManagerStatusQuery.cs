/*
 * Parameterless licence-manager query returning a status result object.
 */
namespace ManagerUI.Common.Query
{
    public class GetLicenceManagerStatusQuery : LicenceManagerQuery<GetLicenceManagerStatusQueryResult>, IParameterless
    {
    }
}
