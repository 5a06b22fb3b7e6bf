using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ManagerUI.Common.DataModel
{
    /// <summary>
    /// Serialized as DongleList with DataDongle items and an empty namespace.
    /// </summary>
    [CollectionDataContract(Name = "DongleList", ItemName = "DataDongle", Namespace = "")]
    public class DongleCollection : List<DongleModel>
    {
        public IDongleModel[] Dongs
        {
            get;
            set;
        }
        
        /// <summary>
        /// Returns a copy, so later changes to this list do not show up in the result.
        /// </summary>
        public IEnumerable<IDongleModel> ToEnumerable()
        {
            IList<IDongleModel> result = new List<IDongleModel>();
            
            foreach (var x in this) {
                result.Add(x);
            }
            
            return result;
        }
        
        public bool Equals(IEnumerable<DongleModel> other)
        {
            return false;
        }
        
        /// <summary>
        /// Order matters: equal items in a different order compare as unequal. A null argument
        /// throws from ToList.
        /// </summary>
        public bool Equals(IEnumerable<IDongleModel> other)
        {
            // Taking a copy first lets the other sequence be enumerated only once.
            var otherCurated = other.ToList();
            
            if (otherCurated.Count() != this.Count) {
                return false;
            }
            
            for (int i = 0; i < otherCurated.Count(); ++i) {
                if (!object.Equals(otherCurated[i], this[i])) {
                    return false;
                }
            }
            
            return true;
        }
    }
}
