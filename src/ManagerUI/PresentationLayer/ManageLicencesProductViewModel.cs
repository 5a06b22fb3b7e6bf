/*
 * Plain data holder for one product listed under a dongle, with its name, sort index, capacity and
 * date values.
 */
using System;
using System.Xml.Serialization;

namespace ManagerUI.PresentationLayer
{
	public class ManageLicencesProductViewModel
	{
		public long DongleId {get; set;}
		public string ProductName {get; set;}
		public long SortIndex {get; set;}
		public int UserNumber {get; set;}
		public string ExpiryDate {get; set;}
		public DateTime? Activated { get; set; }
		public DateTime? Updated { get; set; }
		public DateTime? Expires { get; set; }
	}
}
