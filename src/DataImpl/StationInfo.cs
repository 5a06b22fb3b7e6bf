/*
 * A list of station parameters that serializes to XML and is exposed through IStationInfo. Parse
 * and ToString both go through DatatypeSerializer with the same flag, so Parse reads back the text
 * that ToString writes.
 */
using System.Collections.Generic;
using System.Linq;
using DataContracts;
using System.Xml.Serialization;
using DatatypeExtensions;

namespace DataImpl
{
    [XmlRoot(ElementName = "StationInfo")]
    public class StationInfo : IStationInfo
    {
        #region IStationInfo implementation

        IList<IStationInfoParameter> IStationInfo.Params
        {
            // A read-only copy: a change goes through the setter, and adding to the copy throws.
            get { return Params.Cast<IStationInfoParameter>().ToList().AsReadOnly(); }
            // Cast checks each element when ToList enumerates, so an IStationInfoParameter that is
            // not a Parameter throws InvalidCastException.
            set { Params = value.Cast<Parameter>().ToList(); }
        }

        /// <summary>
        /// Each list item becomes its own Parameter element directly under the StationInfo root,
        /// with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "Parameter")]
        public List<Parameter> Params { get; set; }

        #endregion

        public StationInfo()
        {
            Params = new List<Parameter>();
        }

        public StationInfo(StationInfo other)
        {
            // The other instance's list is shared, not copied, so adding to one instance's Params
            // shows in both.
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
            return DatatypeSerializer.Serialize(this, true);
        }

    }
}
