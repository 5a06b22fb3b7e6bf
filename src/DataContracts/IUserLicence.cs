/*
 * Settable licence record linking owner and licence ids to a name, email, machine id string and
 * expiry date.
 */
using System;

namespace DataContracts
{
    /// <summary>
    /// Defines simple licence implementation
    /// </summary>
    public interface IUserLicence
    {
        Guid OwnerId { get; set; }
        Guid LicenceId { get; set; }
        string Name { get; set; }
        string Email { get; set; }
        string MachineId { get; set; }
        /// <summary>
        /// A plain DateTime here, so no UTC offset is kept.
        /// </summary>
        DateTime ExpiryDate { get; set; }
        
    }
}
