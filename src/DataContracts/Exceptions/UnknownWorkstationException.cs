/*
 * Defines the exceptions for workstation lookup and binding failures: an unknown station, a
 * licence bound to another station, and a licence not yet bound to any station.
 */
using System;

namespace DataContracts.Exceptions
{
    public class UnknownWorkstationException : LicensingServerException
    {
        public UnknownWorkstationException() { }
        public UnknownWorkstationException(string msg) : base(msg) { }
        /// <summary>
        /// Reads fprint.Value into the message, so the fingerprint must be non-null.
        /// </summary>
        public UnknownWorkstationException(IMachineId fprint) : base(string.Format("Station with Id {0} not found.", fprint.Value)) { }
       
    }
    /// <summary>
    /// Sealed, unlike its neighbours, so it can't be subclassed.
    /// </summary>
    public sealed class LicenceBindedToAnotherStationException : LicensingServerException
    {
        public LicenceBindedToAnotherStationException() { }
        public LicenceBindedToAnotherStationException(string msg) : base(msg) { }
        public LicenceBindedToAnotherStationException(long dongleId) : base(string.Format("Licence {0} is already binded to another station", dongleId)) { }
    }

    public class LicenceNotBindedException : LicensingServerException
    {
        public LicenceNotBindedException() { }
        public LicenceNotBindedException(string msg) : base(msg) { }
        public LicenceNotBindedException(Guid LicenceId) : base(string.Format("Licence {0} is not yet binded to a workstation.", LicenceId)) { }
        /// <summary>
        /// Puts the dongle id into the message; the Guid overload uses the licence id instead.
        /// </summary>
        public LicenceNotBindedException(long DongleId) : base(string.Format("Licence with dongle Id {0} is not yet binded to a workstation.", DongleId)) { }
    }
}
