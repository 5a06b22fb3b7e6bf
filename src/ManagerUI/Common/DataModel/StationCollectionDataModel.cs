using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ManagerUI.Common.DataModel
{
    /// <summary>
    /// Member order is fixed by Order, so the serialized element order stays stable if the
    /// properties are reordered.
    /// </summary>
    [DataContract(Name = "Station", Namespace = "")]
    public class StationModel : IStationModel
    {
        [DataMember(Order = 0)]
        public string UserName {
            get; set;
        }
        
        [DataMember(Order = 1)]
        public string DomainName {
            get; set;
        }
        
        [DataMember(Order = 2)]
        public string IpAddress {
            get; set;
        }

        public override bool Equals(object obj)
        {
            var x = obj as StationModel;

            // Only another StationModel can be equal; a derived or unrelated type is handled by
            // the cast.
            return x != null && Equals(x);
        }

        protected bool Equals(StationModel other)
        {
            // Ordinal, case-sensitive comparison of all three fields, with null equal to null.
            return string.Equals(UserName, other.UserName) && string.Equals(DomainName, other.DomainName) && string.Equals(IpAddress, other.IpAddress);
        }

        public override int GetHashCode()
        {
            // Multiplying by 397 may overflow; unchecked makes it wrap instead of throwing.
            unchecked
            {
                // A null field contributes 0, which keeps the hash in step with Equals treating
                // nulls as equal.
                var hashCode = (UserName != null ? UserName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DomainName != null ? DomainName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IpAddress != null ? IpAddress.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
    
    /// <summary>
    /// Serialized as StationList with Station items and an empty namespace.
    /// </summary>
    [CollectionDataContract(Name = "StationList", ItemName = "Station", Namespace = "")]
    public class StationCollection : List<StationModel>
    {
        public StationModel[] Stations
        {
            get;
            set;
        }
        
        /// <summary>
        /// Returns a copy; later changes to this list are not reflected.
        /// </summary>
        public IEnumerable<IStationModel> ToEnumerable()
        {
            IList<IStationModel> result = new List<IStationModel>();
            
            foreach (var x in this) {
                result.Add(x);
            }
            
            return result;
        }
    }
    
    
}
