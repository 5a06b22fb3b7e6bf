/*
 * Holds a user's licence record as a data contract: owner id, name, email, machine id, product
 * serial, expiry, licence id, product id and user count. myLicenseBase carries all the fields and
 * has constructors that fill growing subsets of them. myLicense only forwards each of its
 * constructors to the base constructor with the same parameters. There the argument called
 * fingerprint lands in MachineId and the one called product lands in ProductSN.
 */
using System;
using System.Runtime.Serialization;

using DataContracts;
namespace DataImpl
{
    [DataContract]
    public class myLicenseBase:IUserLicence
    {
        /// <summary>
        /// OwnerId is a view onto the protected ID. ID itself is not a data member, so the owner id
        /// goes through serialization only via this property.
        /// </summary>
        [DataMember]
        public Guid OwnerId { get { return this.ID; } set { this.ID = value; } }
        [DataMember]
        public string Name { get; set; }
        protected Guid ID { get; set; }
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
        /// Copies only Name, ID, Email, MachineId and ProductSN, so ExpiryDate, LicenceId,
        /// ProductId and UserNumber keep their defaults. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public myLicenseBase(myLicenseBase license)
        {
            this.Name = license.Name;
            this.ID = license.ID;
            this.Email = license.Email;
            this.MachineId = license.MachineId;
            this.ProductSN = license.ProductSN;
        }
        /// <summary>
        /// Constructors without a strGuid argument give the owner a new random GUID. A machine id
        /// or serial that is not passed stays null.
        /// </summary>
        public myLicenseBase(string name, string email)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = null;
            this.ProductSN = null;
        }
        public myLicenseBase(string name, string email, string machineid)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = null;
        }
        public myLicenseBase(string name, string email, string machineid, string productSn)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
        }
        /// <summary>
        /// strGuid must parse as a GUID, such as 32 hex digits with or without hyphens or braces.
        /// Otherwise the Guid constructor throws FormatException, or ArgumentNullException for
        /// null.
        /// </summary>
        public myLicenseBase(string name, string email, string strGuid, string machineid, string productSn)
        {
            this.Name = name;
            this.ID = new Guid(strGuid);
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
        }
        public myLicenseBase(string name, string email, string strGuid, string machineid, string productSn, DateTime expires)
        {
            this.Name = name;
            this.ID = new Guid(strGuid);
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
            this.ExpiryDate = expires;
        }
        public myLicenseBase(string name, string email, string machineid, string productSn, DateTime expires)
        {
            this.Name = name;
            this.ID = Guid.NewGuid();
            this.Email = email;
            this.MachineId = machineid;
            this.ProductSN = productSn;
            this.ExpiryDate = expires;
        }
    }
    public class myLicense: myLicenseBase
    {
        public myLicense()
        {

        }
        public myLicense(myLicense license) : base(license)
        {
        }
        public myLicense(string name, string email) : base(name, email)
        {
        }
        public myLicense(string name, string email, string fingerprint) : base(name, email, fingerprint) { }
        public myLicense(string name, string email, string fingerprint, string product) : base(name, email, fingerprint, product) { }
        public myLicense(string name, string email, string strGuid, string fingerprint, string product) : base(name, email, strGuid, fingerprint, product) { }
        public myLicense(string name, string email, string strGuid, string fingerprint, string product, DateTime expires) : base(name, email, strGuid, fingerprint, product, expires) { }
        public myLicense(string name, string email, string fingerprint, string product, DateTime expires) : base(name, email, fingerprint, product, expires) { }
    }
}
