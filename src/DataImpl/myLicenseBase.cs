/*
 * Holds a user licence record as a data contract: owner identity, name and email, machine id,
 * product serial, expiry, licence id, product id and user count. OwnerId is the serialized view of
 * the protected ID property, which the constructors set either by parsing a string or by
 * generating a new Guid. The constructors differ only in which fields they fill, and every field a
 * constructor skips keeps its default value.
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
using DataContracts;
using System.Runtime.Serialization;

namespace DataImpl
{
    [DataContract]
    public class myLicenseBase : IUserLicence
    {
        [DataMember]
        public Guid OwnerId { get { return ID; }  set { ID = value; } }
        protected Guid ID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string MachineId { get; set; }
        [DataMember]
        public string ProductSN { get; set; }
        [DataMember]
        public DateTime ExpiryDate { get; set; }
        [DataMember]
        public Guid LicenceId { get; set; }
        [DataMember]
        public long ProductId { get; set; }
        [DataMember]
        public int UserNumber { get; set; }

        public myLicenseBase() 
        { 
        }

        /// <summary>
        /// Copies only name, identity, email, machine id and product serial. ExpiryDate, LicenceId,
        /// ProductId and UserNumber keep their defaults (DateTime.MinValue, an empty Guid and
        /// zero). A null argument throws NullReferenceException.
        /// </summary>
        public myLicenseBase(myLicenseBase license)
        {
            Name = license.Name;
            ID = license.ID;
            Email = license.Email;
            MachineId = license.MachineId;
            ProductSN = license.ProductSN;
        }
        
        /// <summary>
        /// Each call creates a new identity, so two licences built from the same name and email get
        /// different OwnerIds.
        /// </summary>
        public myLicenseBase(String name, String email)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = null;
            this.ProductSN = null;
        }
        public myLicenseBase(String name, String email, String machineid)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = null;
        }

         public myLicenseBase(String name, String email, String machineid, String productSn)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
        }
        public myLicenseBase(String name, String email, String strGuid, String machineid, String productSn)
        {
            this.Name = name;
            // new Guid throws FormatException for text that is not a Guid and
            // ArgumentNullException for null, so this form accepts only a valid Guid string.
            this.ID = new Guid(strGuid);
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
        }
        public myLicenseBase(String name, String email, String strGuid, String machineid, String productSn, DateTime expires)
        {
            this.Name = name;
            this.ID = new Guid(strGuid);
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
            this.ExpiryDate = expires;
        }
        /// <summary>
        /// Same as the four-string form, but it also sets the expiry; the identity is generated
        /// here rather than supplied.
        /// </summary>
        public myLicenseBase(String name, String email, String machineid, String productSn, DateTime expires)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
            this.ExpiryDate = expires;
        }
    }
}
