/*
 * In-process query for a dongle's licence, with no data contract attributes.
 */
using DataContracts;

namespace CommandPattern.Queries
{
	public class GetLicenceDataQuery : Query<ILicence>
	{
		public long DongleId { get; set; }
	}
}
