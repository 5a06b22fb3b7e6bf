/*
 * Defines the exceptions for an expired licence and for a licence that is already published, both
 * deriving from LicensingServerException.
 */
using System;

namespace DataContracts.Exceptions
{
    public sealed class LicenceExpiredException : LicensingServerException
    {
        public LicenceExpiredException(){ }
        public LicenceExpiredException(string msg) : base(msg) { }
        /// <summary>
        /// Puts the dongle id into the message, so 42 gives "Licence 42 has already expired".
        /// </summary>
        public LicenceExpiredException(long dongleId) : base(string.Format("Licence {0} has already expired", dongleId)) { }
    }

    public class LicenceAlreadyPublishedException : LicensingServerException
    {
        /// <summary>
        /// Has only the Guid and dongle-id constructors, and each puts its identifier into the
        /// message.
        /// </summary>
        public LicenceAlreadyPublishedException(Guid LicenceId) : base(string.Format("Licence {0} has already been published", LicenceId)) { }
        public LicenceAlreadyPublishedException(long DongleId) : base(string.Format("Licence with dongle Id {0} has already been published", DongleId)) { }
    }
}
