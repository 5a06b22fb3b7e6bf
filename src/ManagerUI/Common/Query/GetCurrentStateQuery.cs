/*
 * Parameterless licence-manager query whose result is the current state as a string.
 */
namespace ManagerUI.Common.Query
{
    public class GetCurrentStateQuery : LicenceManagerQuery<string>, IParameterless
    {
    }
}
