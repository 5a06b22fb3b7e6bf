/*
 * Parameterless licence-manager query for the service executable path, marked ICaching.
 */
using DataContracts;

namespace ManagerUI.Common.Query
{
    public class GetServiceExecutablePathQuery : LicenceManagerQuery<string>, ICaching, IParameterless
    { }
}
