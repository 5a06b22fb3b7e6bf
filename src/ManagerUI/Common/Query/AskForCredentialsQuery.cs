/*
 * Credentials query for a given owner email, marked ICaching and IParameterless.
 */
using ManagerUI.Common.DataModel;
using DataContracts;

namespace ManagerUI.Common.Query
{
    public class AskForCredentialsQuery : LicenceManagerQuery<IOwnerCredentials>, ICaching, IParameterless
    {
        public string OwnerEmail { get; set; }
    }
}
