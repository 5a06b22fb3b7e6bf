namespace DataContracts
{
    /// <summary>
    /// Lets a request tell the manager to bypass earlier results through ForceRecheck.
    /// </summary>
    public interface ICaching
    {
        /// <summary>
        /// Gets a value indicating whether to force manager to make request to web service.
        /// </summary>
        /// <value>
        /// <c>true</c> to make request; otherwise, <c>false</c>.
        /// </value>
        bool ForceRecheck { get; }
    }
}
