/*
 * Describes a workstation and its hardware parameters. Workstation holds owner, station id,
 * fingerprint and alias plus a StationInfo. Its constructors chain down to the parameterless one,
 * which starts them with an empty StationInfo, and the ones taking a fingerprint also assign a new
 * StationId. StationInfo wraps a list of Parameter entries and converts to and from text through
 * DatatypeSerializer. StationParameter holds one named value with its decimal and hex readings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using DatatypeExtensions;

using DataContracts;

namespace DataImpl
{
    [DataContract(Name = "DataImpl.Workstation")]
    [KnownType(typeof(StationInfo))]
    public class Workstation : IWorkstationExtended, IWorkstation
    {
        private Guid ownerId;
        [DataMember(Order = 0)]
        public IStationInfo StationInfo { get; set; }
        [DataMember]
        public bool IsVirtual { get; set; }
        [DataMember]
        public string Fingerprint { get; set; }
        [DataMember]
        public string Alias { get; set; }
        [DataMember]
        public Guid OwnerId 
        {
            get { return ownerId;}
            set { ownerId = value; }
        }
        [DataMember]
        public string OwnerEmail { get; set; }
        [DataMember]
        public Guid StationId { get; set; }
        public Workstation() 
        {
            StationInfo = new StationInfo();
        }
        public Workstation(Guid ownerId) : this()
        {
            OwnerId = ownerId;
        }
        public Workstation(IOwner owner)
            : this(owner.OwnerId)
        {
        }
        /// <summary>
        /// The fingerprint is wrapped in a MachineId, and the chain ends by drawing a new random
        /// StationId, so a copy never keeps the source's StationId.
        /// </summary>
        public Workstation(IWorkstation other) : this(other.OwnerId, other.OwnerEmail, new MachineId(){Value = other.Fingerprint})
        {
            Alias = other.Alias;
        }
        public Workstation(IWorkstationExtended other) 
            : this(other.OwnerId, other.OwnerEmail, other.StationInfo, new MachineId(){Value = other.Fingerprint})
        {
            Alias = other.Alias;
        }
        public Workstation(Guid ownerId, string OwnerEmail, IMachineId fprint) : this(ownerId)
        {
            this.OwnerEmail = OwnerEmail;
            this.StationId = Guid.NewGuid();
            this.Fingerprint = fprint.Value;
        }
        public Workstation(Guid ownerId, string OwnerEmail, IStationInfo info, IMachineId fprint):this(ownerId, OwnerEmail, fprint)
        {
            this.StationInfo = info;
        }
    }
    [XmlRoot(ElementName = "StationInfo")]
    public class StationInfo : IStationInfo
    {
        [XmlElement(ElementName = "Parameter")]
        public List<Parameter> Params { get; set; }
        /// <summary>
        /// The interface getter returns a read-only snapshot of the list. The setter casts every
        /// element to Parameter, which throws InvalidCastException for other implementations.
        /// </summary>
        System.Collections.Generic.IList<DataContracts.IStationInfoParameter> IStationInfo.Params
        {
            get { return Params.Cast<IStationInfoParameter>().ToList().AsReadOnly(); }
            set { this.Params = value.Cast<Parameter>().ToList(); }
        }
        public StationInfo() 
        {
            Params = new List<Parameter>();
        }
        /// <summary>
        /// Shares the other instance's list instead of copying it, so later changes to the list's
        /// contents show in both instances.
        /// </summary>
        public StationInfo(StationInfo other)
        {
            Params = other.Params;
        }
        public StationInfo(List<Parameter> other) 
        {
            Params = other;
        }
        public static StationInfo Parse(string str)
        {
            return DatatypeSerializer.Deserialize<StationInfo>(str, true);
        }
        public override string ToString()
        {
            return DatatypeSerializer.Serialize<StationInfo>(this, true);
        }
    }
    [DataContract(Name = "DataImpl.StationParameter")]
    public class StationParameter : IStationParameter
    {
        [DataMember]
        public string Name { get; protected set; }
        [DataMember]
        public string StrValue { get; protected set; }
        [DataMember]
        public int IntValue { get; protected set; }
        [DataMember]
        public int HexValue { get; protected set; }
        public StationParameter(string name, string value)
        {
            this.Name = name;
            this.StrValue = value;
            // A value that is no decimal or no hex number leaves that value 0.
            int number;
            IntValue = int.TryParse(StrValue, out number) ? number : 0;
            // For example, "10" gives IntValue 10 and HexValue 16, and "ff" gives 0 and 255. "-5"
            // gives -5 and 0, because the hex style accepts no sign.
            HexValue = int.TryParse(StrValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out number) ? number : 0;
        }
        public StationParameter(string name, string value, int intVal, int hexVal)
        {
            this.Name = name;
            this.StrValue = value;
            IntValue = intVal;
            HexValue = hexVal;
        }
    }
}
