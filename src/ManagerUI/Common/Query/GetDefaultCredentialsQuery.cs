/*
 * Parameterless licence-manager query for default owner credentials, marked ICaching.
 */
using ManagerUI.Common.DataModel;
using DataContracts;

namespace ManagerUI.Common.Query
{
    public class GetDefaultCredentialsQuery : LicenceManagerQuery<IOwnerCredentials>, ICaching, IParameterless
    {
    }
}
