/*
 * Roots the licensing exception hierarchy at ApplicationException; parameterless constructors of
 * derived exceptions fall back to the default message set here.
 */
using System;

namespace DataContracts.Exceptions
{
    public class LicensingServerException : ApplicationException
    {
        public LicensingServerException() : base("Unspecified exception has occurred") { }
        public LicensingServerException(string message) : base(message) { }
        public LicensingServerException(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
   
    public class ProductAlreadyActivatedException : LicensingServerException
    {
        public ProductAlreadyActivatedException() { }
        /// <summary>
        /// Puts the code into the message, so code X gives "Product code X has already been
        /// activated."
        /// </summary>
        public ProductAlreadyActivatedException(string product_code)
            : base(string.Format("Product code {0} has already been activated.", product_code)) { }
    }
}
