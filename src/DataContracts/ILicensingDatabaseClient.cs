using System;
using System.Collections.Generic;

namespace DataContracts
{
    /// <summary>
    /// Defines facade for licence database
    /// </summary>
    public interface ILicensingDatabaseClient : IDisposable
    {
        /// <summary>
        /// Register new owner
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="OwnerId"></param>
        /// <returns></returns>
        bool RegisterOwner(IOwnerExtended Owner, out Guid OwnerId);

        /// <summary>
        /// Register new licence
        /// </summary>
        /// <param name="Products"></param>
        /// <param name="OwnerId"></param>
        /// <param name="StationId"></param>
        /// <param name="LicenceId"></param>
        /// <returns></returns>
        bool RegisterLicence(IList<IProductItem> Products, 
                             Guid OwnerId,  
                             IMachineId StationId, 
                             out Guid LicenceId);

        /// <summary>
        /// Register new licence
        /// </summary>
        /// <param name="Products"></param>
        /// <param name="Owner"></param>
        /// <param name="Station"></param>
        /// <param name="LicenceId"></param>
        /// <returns></returns>
        bool RegisterLicence(IList<IProductItem> Products, 
                             IOwner Owner, 
                             IWorkstation Station, 
                             out Guid LicenceId);

        /// <summary>
        /// Register new station
        /// </summary>
        /// <param name="Station"></param>
        /// <param name="StationDbId"></param>
        /// <returns></returns>
        bool RegisterStation(IWorkstationExtended Station, out Guid StationDbId);

        bool RegisterStation(IList<IStationParameter> StationParameters, 
                             IMachineId StationId, 
                             Guid OwnerId, 
                             out Guid StationDbId);

        bool RegisterProductType(IProduct Product);


        /// <summary>
        /// Checks if owner database contains specified pair of values StationId and OwnerId.
        /// </summary>
        /// <param name="StationId"></param>
        /// <param name="OwnerId"></param>
        /// <returns></returns>
        bool HasStation(IMachineId StationId, Guid OwnerId, out IWorkstation existing);

        /// <summary>
        /// Checks if owner database contains spcified licence.
        /// </summary>
        /// <param name="LicenceId"></param>
        /// <returns></returns>
        bool HasLicence(Guid LicenceId);

        /// <summary>
        /// Checks if owner database contains specified owner.
        /// </summary>
        /// <param name="OwnerId"></param>
        /// <returns></returns>
        bool HasOwner(Guid OwnerId);

        IWorkstation SelectStation(IMachineId StationId);
        IWorkstation SelectStation(Guid StationDbId);

        IOwner SelectOwner(Guid OwnerId);
        IOwner SelectOwner(IEmail OwnerEmail);
    }
}
