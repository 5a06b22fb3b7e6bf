/*
 * Parameterless licence-manager query for the owner record.
 */
using DataContracts;
using ManagerUI.Common.DataModel;

namespace ManagerUI.Common.Query
{
    public class GetOwnerQuery : LicenceManagerQuery<IOwner>, IParameterless
    {
    }
}
