/*
 * Parameterless licence-manager query for the owner credentials, marked ICaching.
 */
using DataContracts;
using ManagerUI.Common.DataModel;

namespace ManagerUI.Common.Query
{
    public class GetOwnerCredentialsQuery : LicenceManagerQuery<IOwnerCredentials>, ICaching, IParameterless
    {
    }
}
