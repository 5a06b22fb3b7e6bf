namespace DataContracts
{
    /// <summary>
    /// Defines email.
    /// </summary>
    public interface IEmail
    {
        /// <summary>
        /// An address kept as three read-only parts: Name, SLD and TLD.
        /// </summary>
        string Name { get; }
        string SLD { get; }
        string TLD { get; }
    }
}
