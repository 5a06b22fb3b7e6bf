/*
 * Holds a licence record as a data contract: its ids, the bound station, the licensed products and
 * the expiry details. Interface-typed members are backed by protected concrete fields, so the
 * serializer handles MachineId and ProductItem instances while callers work through IMachineId and
 * IList<IProductItem>. LicenceActivationCode is a separate wrapper that only carries a code
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using DataContracts;

namespace DataImpl
{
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
        public Int64 DongleId { get; set; }
        [DataMember]
        public Guid OwnerId { get; set; }
        [DataMember]
        public Guid StationId { get; set; }
        [DataMember]
        protected MachineId stationFprint;
        public IMachineId StationFprint 
        {
            get
            {
                return this.stationFprint;
            }
            set
            {
                // Casts the incoming value, so any IMachineId that is not a MachineId throws
                // InvalidCastException; null is accepted.
                stationFprint = (MachineId)value;
            }
        }
        [DataMember]
        public string StationFingerprint {get;set;}
        [DataMember]
        public string StationAlias { get; set; }

        [DataMember]
        protected List<ProductItem> products;
        public IList<IProductItem> Products 
        {
            get
            {
                if (products == null)
                    return null;

                // Builds a new list on each read, so adding to or removing from the result does
                // not change the licence; to change the products, assign the property.
                return products.Cast<IProductItem>().ToList();
            }
            set
            {
                // Wraps each item in a new ProductItem. A null value throws inside the loop, after
                // products has already been reset to an empty list.
                products = new List<ProductItem>();
                foreach (var item in value)
                {
                    products.Add(new ProductItem(item));
                }
            }
        }
        [DataMember]
        public DateTimeOffset ExpiryDate{get;set;}
        [DataMember]
        public String ActivationCode { get; set; }
        /// <summary>
        /// These three dates have no DataMember attribute, so they are not serialized.
        /// </summary>
        public DateTime? Activated { get; set; }
        public DateTime? Updated { get; set; }
        public DateTime? Expires { get; set; }

        public Licence()
        {
            products = new List<ProductItem>();
        }
    }

}
