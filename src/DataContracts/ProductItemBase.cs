/*
 * Product licence item whose properties are virtual and can be set only from derived classes. Its
 * dates may be null.
 */
using DataContracts;
using System;

namespace DataContracts
{
    public class ProductItemBase : IProductItem
    {
        public virtual Guid SerialNumber { get; protected set; }
        public virtual Int64 ProductId { get; protected set; }
        public virtual Int32 UserNumber { get; protected set; }
        public virtual Int64 ProductVersion { get; protected set; }
        public virtual Int64 ReleaseVersion { get; protected set; }
        public virtual DateTime? Activated { get; protected set; }
        public virtual DateTime? Expires { get; protected set; }
        public virtual DateTime? Updated { get; protected set; }
    }
}
