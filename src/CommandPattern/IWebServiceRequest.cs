using DataContracts;

namespace CommandPattern
{
    /// <summary>
    /// Base for requests sent to the web service: besides the Id from IRequest, each carries the
    /// session token, owner credentials and machine id.
    /// </summary>
    public interface IWebServiceRequest<TResult> : IRequest<TResult>
    {
        /// <summary>
        /// Gets or sets the web session token.
        /// </summary>
        /// <value>
        /// The web session token.
        /// </value>
        string WebSessionToken { get; set; }

        /// <summary>
        /// Gets or sets credentials of request.
        /// </summary>
        /// <value>
        /// Credentials of request
        /// </value>
        OwnerCredentials Creds { get; set; }

        /// <summary>
        /// Gets or sets the machine id.
        /// </summary>
        /// <value>
        /// The machine id.
        /// </value>
        IMachineId MachineId { get; set; }
    }
}
