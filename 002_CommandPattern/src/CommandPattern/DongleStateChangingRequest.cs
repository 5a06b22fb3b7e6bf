/*
 * Base for web service requests that change a dongle's state, adding the target dongle id to the
 * inherited session, credential and machine fields.
 */
using System.Runtime.Serialization;

namespace CommandPattern
{
    [DataContract(Namespace = "CommandPattern")]
    public abstract class DongleStateChangingRequest<TResult> : WebServiceRequest<TResult>, IDongleStateChangingRequest<TResult>
    {
        /// <summary>
        /// A long defaults to 0, so an id of 0 makes serialization throw.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public long DongleId { get; set; }

        protected DongleStateChangingRequest()
        {}
    }
}
