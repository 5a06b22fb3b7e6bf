using System;
using System.Collections.Generic;

namespace DataContracts
{
    /// <summary>
    /// One can register and approve the station without registering new licence.
    /// </summary>
    public interface ILicence
    {
        Guid LicenceId { get; }
        long DongleId { get; }
        Guid OwnerId { get; }
        Guid StationId { get; }

        /// <summary>
        /// Здесь может быть null
        /// </summary>
        IMachineId StationFprint { get; }


        IList<IProductItem> Products { get; }

        /// <summary>
        /// DateTimeOffset keeps the offset with the expiry, unlike the DateTime dates in
        /// IProductItem and IUserLicence.
        /// </summary>
        DateTimeOffset ExpiryDate { get; }
    }
}
