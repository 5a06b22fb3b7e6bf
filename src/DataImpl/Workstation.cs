/*
 * Describes a registered workstation: its owner, fingerprint, alias, station details and station
 * id. The constructors chain down to the parameterless one, so every path first creates a default
 * StationInfo and then overwrites fields. Only the forms that take a fingerprint, including both
 * copy forms, assign a fresh StationId. The copy forms wrap the source's fingerprint string in a
 * new MachineId so they can reuse that chain.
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
    [DataContract(Name="DataImpl.Workstation")]
    [KnownType(typeof(StationInfo))]
    public class Workstation : IWorkstationExtended
    {
        [DataMember(Order=0)]
        public IStationInfo StationInfo {get; set;}
        [DataMember]
        public bool IsVirtual {get; set;}
        [DataMember]
        public string Fingerprint {get; set;}
        [DataMember]
        public string Alias {get;set;}
        private Guid ownerId = Guid.Empty;
        [DataMember]
        public Guid OwnerId 
        { 
            get
            {
                return ownerId;
            }  
            set
            {
                ownerId = value;
            }
        }
        [DataMember]
        public string OwnerEmail {get; set;}
        [DataMember]
        public Guid StationId {get; set;}
        public Workstation()
        {
            StationInfo = new DataImpl.StationInfo();
        }
        public Workstation(Guid ownerId) : this()
        {
            OwnerId = ownerId;
        }
        public Workstation(IOwner owner) : this(owner.OwnerId) {}
        /// <summary>
        /// The copy gets a new StationId instead of the source's, and its StationInfo is a new
        /// default one; IsVirtual is not copied.
        /// </summary>
        public Workstation(IWorkstation other) : this(other.OwnerId, other.OwnerEmail, 
            new DataContracts.MachineId() { Value = other.Fingerprint })
        {
            Alias = other.Alias;
        }

        /// <summary>
        /// Takes the source's StationInfo through the four-argument form but, like the other copy
        /// form, still assigns a new StationId.
        /// </summary>
        public Workstation(IWorkstationExtended other) : this(other.OwnerId, other.OwnerEmail,other.StationInfo,
           new DataContracts.MachineId() { Value = other.Fingerprint })
        {
            Alias = other.Alias;
        }

        public Workstation(Guid ownerId, string OwnerEmail, IMachineId fprint) : this(ownerId)
        {
            this.OwnerEmail  =  OwnerEmail;
            StationId = Guid.NewGuid();
            // A null fprint throws NullReferenceException here.
            Fingerprint = fprint.Value;
        }
        public Workstation(Guid ownerId, string OwnerEmail, IStationInfo info, IMachineId fprint) : this(ownerId, OwnerEmail, fprint)
        {
            this.StationInfo = info;
        }
    }

}
