/*
 * Plain data holder for one licence row in the licence management view, with its dongle, binding
 * counts, station details, expiry values, and lists of products and warnings.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ManagerUI.PresentationLayer
{
	public class ManageLicencesLicenceViewModel
	{
		/// <summary>
		/// Shared with the product and warning models, where the same DongleId field appears.
		/// </summary>
		public long DongleId { get; set; }
		public int BindingsUsed { get; set; }
		public int BindingsMax { get; set; }
		public string StationAlias { get; set; }
		public string StationFprint { get; set; }
		public DateTimeOffset ExpiryDate { get; set; }
		public List<ManageLicencesProductViewModel> Products { get; set; }
		public List<ManageLicencesWarningViewModel> Warnings { get; set; }
		public DateTime? Activated { get; set; }
		public DateTime? Updated { get; set; }
		public DateTime? Expires { get; set; }
	}
}
