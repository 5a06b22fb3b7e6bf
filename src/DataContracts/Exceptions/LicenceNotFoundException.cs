/*
 * Signals that a licence is not registered, identified by licence Guid or dongle id; the message
 * names whichever id was given, and the class is sealed.
 */
using System;

namespace DataContracts.Exceptions
{
    public sealed class LicenceNotFoundException : LicensingServerException
    {
        public LicenceNotFoundException() { }
        public LicenceNotFoundException(string msg) : base(msg) { }
        public LicenceNotFoundException(Guid LicenceId) : base(string.Format("Licence {0} is not registered.", LicenceId)) { }
        public LicenceNotFoundException(long DongleId) : base(string.Format("Licence with dongle Id {0} is not registered.", DongleId)) { }
    }
}
