/*
 * Declares the product data contracts. ProductData names a product by numeric id, ProductItem
 * records one licensed product with its serial number, versions and user count, and Products pairs
 * a product id with a user number. Licence uses ProductItem's copy constructor to turn any
 * IProductItem into the concrete type it serializes.
 */
using System;
using System.Data.Odbc;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Runtime.Serialization;
using DataContracts;


namespace DataImpl
{
    [DataContract(Name="DataImpl.ProductData")]
    public class ProductData : IProduct
    {
        [DataMember]
        public Int64 ProductUUId { get; set; }
        [DataMember]
        public string ProductName { get; set; }
    }

    [DataContract(Name="DataImpl.ProductItem")]
    public class ProductItem : IProductItem
    {
        [DataMember]
        public Guid SerialNumber { get; set; }
        [DataMember]
        public Int64 ProductId { get; set; }
        [DataMember]
        public Int32 UserNumber { get; set; }
        [DataMember]
        public Int64 ProductVersion { get; set; }
        [DataMember]
        public Int64 ReleaseVersion { get; set; }
        /// <summary>
        /// These three dates have no DataMember attribute, so data contract serialization leaves
        /// them out and they come back null.
        /// </summary>
        public DateTime? Activated { get; set; }
        public DateTime? Expires { get; set; }
        public DateTime? Updated { get; set; }
        public ProductItem()
        {
        }
        /// <summary>
        /// Copies the eight properties one by one; a null argument throws NullReferenceException.
        /// </summary>
        public ProductItem(IProductItem other)
        {
            this.SerialNumber = other.SerialNumber;
            this.ProductId = other.ProductId;
            this.UserNumber = other.UserNumber;
            this.ProductVersion = other.ProductVersion;
            this.ReleaseVersion = other.ReleaseVersion;
            this.Activated = other.Activated;
            this.Expires = other.Expires;
            this.Updated = other.Updated;
        }
    }

    public class Products
    {
        public Int64 ProductUUId { get; set; }
        public Int32 UserNumber { get; set; }
    }

    
}
