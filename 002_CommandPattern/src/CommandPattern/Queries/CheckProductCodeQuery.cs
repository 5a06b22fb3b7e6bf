/*
 * An anonymous query for a product code. The second constructor stores the given credentials in
 * the inherited Creds member.
 */
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries {

    [DataContract(Name = "CommandPattern.Queries.CheckProductCodeQuery")]
    public class CheckProductCodeQuery : AnonymousWebServiceQuery<CheckProductCodeQueryResult> {

        public CheckProductCodeQuery() {
        }

        public CheckProductCodeQuery(OwnerCredentials creds) {
            Creds = creds;
        }

        /// <summary>
        /// Required; a null code fails serialization.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public string ProductCode { get; set; }
    }
}
