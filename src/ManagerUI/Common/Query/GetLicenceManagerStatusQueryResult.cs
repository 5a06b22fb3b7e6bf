/*
 * Result object of the status query, holding one LicenceManagerStatus value.
 */
namespace ManagerUI.Common.Query
{
    public class GetLicenceManagerStatusQueryResult
    {
        public LicenceManagerStatus LicenceManagerStatus { get; set; }
    }
}
