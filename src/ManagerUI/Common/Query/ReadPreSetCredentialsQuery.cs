/*
 * Parameterless licence-manager query for preset owner credentials.
 */
using DataContracts;
using ManagerUI.Common.DataModel;

namespace ManagerUI.Common.Query
{
    public class ReadPreSetCredentialsQuery : LicenceManagerQuery<IOwnerCredentials>, IParameterless
    { }
}
