/*
 * A licence query by product code and owner. Its DataContract has no Name, so the contract name is
 * the class name.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries {

    [KnownType(typeof(OwnerCredentials))]
    [DataContract]
    public class SelectLicenceByProductCodeQuery : Query<ILicence> {

        #region Members

        [DataMember]
        public string ProductCode { get; set; }

        [DataMember]
        public IOwnerCredentials Owner { get; set; }

        /// <summary>
        /// The empty setter discards incoming values; the getter always returns the runtime type
        /// name.
        /// </summary>
        [DataMember]
        public string TypeName { get { return GetType().Name; } set { } } // the setter for serialization needs

        #endregion
    }
}
