/*
 * Defines the licensing server's error types, each deriving from LicensingServerException and
 * differing only in the message its constructors build. Overloads taking a Guid identify a licence
 * by licence id, overloads taking a long identify it by dongle id, and the string overloads hand a
 * caller's message straight to the base. The class thrown tells which licence-state rule failed,
 * so a handler can catch one specific case or the shared base type.
 */
using DataContracts.Exceptions;
using System;


namespace DataContracts.Exceptions
{
    /// <summary>
    /// The parameterless form calls the base parameterless constructor, so the message is whatever
    /// that constructor supplies.
    /// </summary>
    public sealed class LicenceNotBindedException : LicensingServerException
    {
        public LicenceNotBindedException() : base() { }
        public LicenceNotBindedException(String msg) : base(msg) { }
        public LicenceNotBindedException(Guid LicenceId) : base(String.Format("Licence {0} is not yet binded to a workstation.", LicenceId)) {
            
        }
        public LicenceNotBindedException(long DongleId) : base(String.Format("Licence with dongle Id {0} is not yet binded to a workstation.", DongleId))
        {
        }
    }

    public class UnknownWorkstationException : LicensingServerException
    {
        public UnknownWorkstationException() : base() {}
        public UnknownWorkstationException(String msg) : base(msg) {}
        /// <summary>
        /// Reads fprint.Value while building the message, so a null fingerprint throws
        /// NullReferenceException instead of creating this exception.
        /// </summary>
        public UnknownWorkstationException(IMachineId fprint) : base(String.Format("Station with Id {0} not found.",fprint.Value))
        {  	
        }
    }

    /// <summary>
    /// Has only id-based constructors, so every instance names the licence it refers to, either by
    /// Guid or by dongle id.
    /// </summary>
    public class LicenceAlreadyPublishedException : LicensingServerException
    {
        public LicenceAlreadyPublishedException(Guid LicenceId) : base(String.Format("Licence {0} has already been published",LicenceId)) 
        {}
        public LicenceAlreadyPublishedException(long DongleId)
            : base(String.Format("Licence with dongle Id {0} has already been published",DongleId)) 
        {}
    }

    public class ProductAlreadyActivatedException: LicensingServerException
    {
        /// <summary>
        /// With no explicit base call, this uses the base parameterless constructor, so no product
        /// code appears in the message.
        /// </summary>
        public ProductAlreadyActivatedException() { }
        public ProductAlreadyActivatedException(string product_code): base(String.Format("Product code {0} has already been activated.", product_code)) { }
    }

    public class BindingLimitException : LicensingServerException
    {
        /// <summary>
        /// Like LicenceNotPublishedException and LicenceBindedToAnotherStationException, the
        /// parameterless form supplies a fixed message instead of the base default; the long
        /// overload puts the dongle id into the text.
        /// </summary>
        public BindingLimitException() : base("Binding limit exceeded") {}
        public BindingLimitException(String msg) : base(msg) {}
        public BindingLimitException(long DongleId) : base(String.Format("Licence with Id {0} has exceeded its binding limit", DongleId)) { }       	
    }

    public sealed class LicenceNotFoundException : LicensingServerException
    {
        public LicenceNotFoundException() : base() { }
        public LicenceNotFoundException(String msg) : base(msg) { }
        public LicenceNotFoundException(Guid LicenceId) : base(String.Format("Licence {0} is not registered.", LicenceId)) { }
        public LicenceNotFoundException(long DongleId) : base(String.Format("Licence with dongle Id {0} is not registered.", DongleId)) { }
    }

    public sealed class LicenceNotPublishedException : LicensingServerException
    {
        public LicenceNotPublishedException() : base("Licence file was not yet published") { }
        public LicenceNotPublishedException(String msg) : base(msg) { }
        public LicenceNotPublishedException(long DongleId) : base(String.Format("Licence file for a dongle {0} was not yet published", DongleId)) { }
    }
    public sealed class LicenceBindedToAnotherStationException : LicensingServerException
    {
        public LicenceBindedToAnotherStationException() : base("Licence in binded to another station.") { }
        public LicenceBindedToAnotherStationException(String msg) : base(msg) { }
        public LicenceBindedToAnotherStationException(long dongleId)
            : base(String.Format("Licence {0} is already binded to another station", dongleId))
        {
        }
    }
    public sealed class LicenceExpiredException : LicensingServerException
    {
        public LicenceExpiredException() : base() { }
        public LicenceExpiredException(String msg) : base(msg) { }
        public LicenceExpiredException(long dongleId)
            : base(String.Format("Licence {0} has already expired", dongleId))
        { }
    }
}
