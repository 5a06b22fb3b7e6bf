/*
 * Defines two shapes of a product entry. ProductItemBase exposes virtual properties with protected
 * setters, so only subclasses assign or override them, while ProductItemDTO has public setters for
 * mapping and transfer.
 */
using System;

namespace DataContracts
{
    public class ProductItemBase : IProductItem
    {
        public virtual Guid SerialNumber
        {
            get;
            protected set;
        }

        public virtual long ProductId
        {
            get;
            protected set;
        }

        public virtual int UserNumber { 
            get; 
            protected set; 
        }

        public virtual long ProductVersion
        {
            get;
            protected set;
        }

        public virtual long ReleaseVersion
        {
            get;
            protected set;
        }
    }

    /// <summary>
    /// Used by LicenceDTO.Products; it has no DataContract attributes, so all of its public
    /// properties are serialized.
    /// </summary>
    public class ProductItemDTO : IProductItem
    {
        public Guid SerialNumber { get; set; }
        public long ProductId { get; set; }
        public int UserNumber { get; set; }
        public long ProductVersion { get; set; }   
        public long ReleaseVersion { get; set; }
    }
}
