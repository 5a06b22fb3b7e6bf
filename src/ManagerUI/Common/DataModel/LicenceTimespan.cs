/*
 * Plain holder for a licence's created, updated, expiry and until dates, any of which may be null.
 */
using System;
using System.Xml.Serialization;

namespace ManagerUI.Common.DataModel
{
    public class LicenceTimespan : ILicenceTimespan
    {
        public DateTime? Created { get; set; }
        public DateTime? Updated { get; set; }
        public DateTime? Expires { get; set; }
        public DateTime? Until { get; set; }
    }
}
