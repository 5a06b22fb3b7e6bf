using System;

namespace DataContracts
{
    /// <summary>
    /// Defines work station used by user to access protected programs.
    /// </summary>
    public interface IWorkstation
    {
        bool IsVirtual { get; set; }
        string Fingerprint { get; set; }
        string Alias { get; set; }
        /// <summary>
        /// OwnerId has no setter, unlike every other member here, including OwnerEmail.
        /// </summary>
        Guid OwnerId { get; }
        string OwnerEmail { get; set; }
        Guid StationId { get; set; }
    }
}
