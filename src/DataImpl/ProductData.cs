/*
 * Defines the serializable product and licensing records: product items, product id with user
 * count, emails, build arguments, activation codes, licences and product names. Most are data
 * contracts with fixed contract names, so their XML names stay stable. Licence is the composite
 * type. It owns a list of ProductItem entries that it exposes as interface copies, and its copy
 * constructors carry over selected fields from another licence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.Serialization;

using DataContracts;

namespace DataImpl
{
    [DataContract(Name = "DataImpl.ProductItem")]
    public class ProductItem : IProductItem
    {
        [DataMember]
        public Guid SerialNumber { get; set; }
        [DataMember]
        public long ProductId { get; set; }
        [DataMember]
        public int UserNumber { get; set; }
        [DataMember]
        public long ProductVersion { get; set; }
        [DataMember]
        public long ReleaseVersion { get; set; }
        public ProductItem() { }
        /// <summary>
        /// Copies all five fields from any IProductItem, turning an interface value into this
        /// concrete, serializable type.
        /// </summary>
        public ProductItem(IProductItem other)
        {
            SerialNumber = other.SerialNumber;
            ProductId = other.ProductId;
            UserNumber = other.UserNumber;
            ProductVersion = other.ProductVersion;
            ReleaseVersion = other.ReleaseVersion;
        }
    }
    public class Products
    {
        public Int64 ProductUUId { get; set; }
        public Int32 UserNumber { get; set; }
        public Products()
        { 
        
        }
    }

    [DataContract(Name = "DataImpl.Email")]
    public class Email : IEmail
    {
        [DataMember]
        public string Name { get; protected set; }
        [DataMember]
        public string SLD { get; protected set; }
        [DataMember]
        public string TLD { get; protected set; }
        public override string ToString()
        {
            return String.Format("{0}@{1}.{2}", Name, SLD, TLD);
        }
        public static Email Parse(string email)
        {
            var components = email.Split('@');
            if (components == null || components.Length < 2)
            { throw new ApplicationException("Invalid format."); }
            var res = new Email();
            res.Name = components[0];
            var lastDotIndex = components[1].LastIndexOf('.');
            if (lastDotIndex < 0)
            { throw new ApplicationException("Invalid format."); }
            string[] domainParts = new string[]{
            components[1].Substring(0, lastDotIndex), 
            components[1].Substring(lastDotIndex+1)};
            if (domainParts == null)
            {
                throw new ApplicationException("Invalid format.");
            }
            var idx = domainParts.Length;
            res.TLD = domainParts[idx - 1];
            res.SLD = domainParts[0];
            return res;
        }
    }
    [DataContract(Name = "DataImpl.BuildArguments")]
    public class BuildArguments
    {
        public enum Type
        {
            NotSpecified, Debug, Release
        }
        public enum Platform
        {
            NotSpecified, Win32, x86, x64
        }
        [DataMember]
        public Type TargetType { get; set; }
        [DataMember]
        public Platform TargetPlatform { get; set; }
        public BuildArguments() { }
        public BuildArguments(Type type, Platform platform)
        {
            TargetType = type;
            TargetPlatform = platform;
        }
    }
    public class LicenceActivationCode
    {
        public string Value { get; private set; }
        public LicenceActivationCode(string productCode)
        {
            Value = productCode;
        }
        public override string ToString()
        {
            return Value;
        }
    }
    [DataContract]
    public class Licence : ILicence
    {
        [DataMember]
        public Guid LicenceId { get; set; }
        [DataMember]
        public long DongleId { get; set; }
        [DataMember]
        public Guid OwnerId { get; set; }
        [DataMember]
        public Guid StationId { get; set; }
        /// <summary>
        /// The backing field is the serialized member, so the stored fingerprint must be a concrete
        /// MachineId. The setter's cast throws InvalidCastException for any other IMachineId
        /// implementation, while null passes.
        /// </summary>
        [DataMember]
        protected MachineId stationFprint;

        public IMachineId StationFprint
        {
            get { return stationFprint; }
            set
            {
                stationFprint = (MachineId)value;
            }
        }
        [DataMember]
        public string StationFingerprint { get; set; }
        [DataMember]
        public string StationAlias { get; set; }
        [DataMember]
        protected List<ProductItem> products;
        public IList<IProductItem> Products
        {
            get
            {
                if (products == null)
                {
                    return null;
                }
                // Returns a new list on each call, so adding to or removing from the result leaves
                // the licence unchanged. A null list gives null. That happens after
                // deserialization without products, since DataContractSerializer skips
                // constructors.
                return products.Cast<IProductItem>().ToList();
            }
            set
            {
                // Rebuilds the list through AddProductItem from each item's ProductId and
                // UserNumber only, and ProductId is cast to int. An empty value leaves the list
                // null, so the getter then returns null.
                products = null;
                foreach (var p in value)
                {
                    AddProductItem((int)p.ProductId, p.UserNumber);
                }
            }
        }
        [DataMember]
        public DateTimeOffset ExpiryDate { get; set; }
        [DataMember]
        public string ActivationCode { get; set; }
        public Licence()
        {
            products = new List<ProductItem>();
        }
        public Licence(ILicence other)
            : this()
        {
            DongleId = other.DongleId;
            StationFprint = other.StationFprint;
            // An empty source licence id is replaced by a fresh GUID, so a copy always ends up
            // with a non-empty id.
            LicenceId = other.LicenceId!=default(Guid)?other.LicenceId:Guid.NewGuid();
        }
        /// <summary>
        /// Adds ActivationCode, OwnerId and StationId on top of the interface copy. Products,
        /// expiry, fingerprint string and alias are not copied.
        /// </summary>
        public Licence(Licence other)
            : this((ILicence)other)
        {
            ActivationCode = other.ActivationCode;
            OwnerId = other.OwnerId;
            StationId = other.StationId;
        }
        public void AddProductItem(int code, int users)
        {
            // Recreates the list when it is null, which happens after the Products setter ran with
            // an empty value or after deserialization without products.
            products = products ?? new List<ProductItem>();
            products.Add(new ProductItem()
            {
                ProductId = code,
                UserNumber = users
            });
        }
    }
    [DataContract(Name = "DataImpl.ProductData")]
    public class ProductData : IProduct
    {
        [DataMember]
        public Int64 ProductUUId { get; set; }
        [DataMember]
        public string ProductName { get; set; }
    }
}
