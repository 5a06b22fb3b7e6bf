namespace CommandPattern
{
    /// <summary>
    /// Marks requests that carry a CodewordHash; TResult has no constraint here.
    /// </summary>
    public interface IElevatedPrivilegesRequest<TResult>
    {
        /// <summary>
        /// A hashed phrase used to validate the request; 
        /// A request is processed only if the actual hash, associated with a user
        /// matches the one specified in the request
        /// </summary>
        byte[] CodewordHash { get; set; }
    }
}
