/*
 * An application exception for licensing-server failures that can also carry the identifier of the
 * dongle involved, alongside the usual message and inner-exception forms.
 */
using System;
using DataContracts;

namespace DataContracts.Exceptions
{
    public class LicensingServerException : ApplicationException
    {
        /// <summary>
        /// Set only by the constructor taking a dongle id; every other constructor leaves it at 0.
        /// </summary>
        public long DongleId { get; private set; }

        public LicensingServerException()
            : base("Unspecified exception has occurred")
        { }

        public LicensingServerException(string message)
            : base(message)
        { }

        public LicensingServerException(long dongleId, string message)
            : base(message)
        {
            DongleId = dongleId;
        }

        public LicensingServerException(string Message, Exception InnerException)
            : base(Message, InnerException)
        { }
    }
}
