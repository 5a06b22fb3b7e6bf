namespace DataContracts
{
    /// <summary>
    /// Consists of minimum information needed to perform authorization on server.
    /// </summary>
    public interface IOwnerCredentials
    {
        string Email { get; set; }
        /// <summary>
        /// Only a hash of the password is carried, and it has no setter here, unlike Email.
        /// </summary>
        byte[] PasswordHash { get; }
    }
}
