/*
 * Web-service request contract that adds a settable long dongle id.
 */
using DataContracts;

namespace CommandPattern
{
    public interface IDongleStateChangingRequest<TResult> : IWebServiceRequest<TResult>
    {
        long DongleId { get; set; }
    }
}
