/*
 * Plain data holders for one dongle and its products, with no logic. A DongleViewModel carries its
 * dongle's flags, identifier, type, last error, timespan and a list of ProductViewModel entries.
 */
using System;
using System.Collections.Generic;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class ProductViewModel
    {
        public ulong ProductUUID { get; set; }
        public int LicencesMax { get; set; }
        public int LicencesUsed { get; set; }
        public string ProductName { get; set; }
    }

    public class DongleViewModel
    {
        public bool IsSoftware { get; set; }
        public bool IsInactive { get; set; }
        public uint DongleUUID { get; set; }
        public DongleType Type { get; set; }
        public LicenceMessage LastError { get; set; }
        public ILicenceTimespan Timespan { get; set; }
        /// <summary>
        /// Nothing here creates the list or checks LicencesUsed against LicencesMax, so callers
        /// must allow for a null list.
        /// </summary>
        public IList<ProductViewModel> Products { get; set; }

    }
}
