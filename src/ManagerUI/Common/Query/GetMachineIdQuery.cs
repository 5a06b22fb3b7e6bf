/*
 * Parameterless licence-manager query for the machine id, marked ICaching.
 */
using DataContracts;

namespace ManagerUI.Common.Query
{
    public class GetMachineIdQuery : LicenceManagerQuery<IMachineId>, ICaching, IParameterless
    {
    }
}
