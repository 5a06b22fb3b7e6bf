/*
 * Plain data holder for a typed warning message tied to a dongle.
 */
using System;
using System.Xml.Serialization;

namespace ManagerUI.PresentationLayer
{
	public class ManageLicencesWarningViewModel
	{
		public long DongleId {get; set;}
		public string Type {get; set;}
		public string Message {get; set;}
	}
}
