/*
 * Treats two workstations as the same when their fingerprints compare non-strictly, so a weighted
 * distance up to 2 is tolerated.
 */
namespace DataContracts
{
	public static class WorkstationExcensions
	{
		public static bool IsSame(this IWorkstation station, IWorkstation other)
		{
			Fingerprint fprint = new Fingerprint(station.Fingerprint);
			return fprint.IsSame(new Fingerprint(other.Fingerprint));
		}
	}
}
