/*
 * Carries the same product item fields as ProductItemBase, but with public setters so callers and
 * serializers can fill them. LicenceDTO carries a list of these.
 */
using DataContracts;
using System;

namespace DataContracts
{
    public class ProductItemDTO : IProductItem
    {
        public Guid SerialNumber { get; set; }
        public Int64 ProductId { get; set; }
        public Int32 UserNumber { get; set; }
        public Int64 ProductVersion { get; set; }
        public Int64 ReleaseVersion { get; set; }
        public DateTime? Activated { get; set; }
        public DateTime? Expires { get; set; }
        public DateTime? Updated { get; set; }
    }
}
