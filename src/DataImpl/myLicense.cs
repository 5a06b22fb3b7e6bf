/*
 * A concrete license type that adds nothing to myLicenseBase. Each constructor passes its
 * arguments unchanged to the base constructor with the same parameter list. Together they cover a
 * copy form and forms built from name and email, extended in steps by fingerprint, product, an
 * identifier string and an expiry date.
 */
using System;

namespace DataImpl
{
    public class myLicense : myLicenseBase
    {
        public myLicense()
        { }

        public myLicense(myLicense license)
            : base(license)
        { }

        public myLicense(string name, string email)
            : base(name, email)
        { }

        public myLicense(string name, string email, string fingerprint)
            : base(name, email, fingerprint)
        { }

        public myLicense(string name, string email, string fingerprint, string product)
            : base(name, email, fingerprint, product)
        { }

        /// <summary>
        /// Only the type of the fifth argument tells this overload from the one taking an expiry: a
        /// string selects this one, and a DateTime selects the form without strGuid.
        /// </summary>
        public myLicense(string name, string email, string strGuid, string fingerprint, string product)
            : base(name, email, strGuid, fingerprint, product)
        { }

        public myLicense(string name, string email, string strGuid, string fingerprint, string product, DateTime expires)
            : base(name, email, strGuid, fingerprint, product, expires)
        { }

        public myLicense(string name, string email, string fingerprint, string product, DateTime expires)
            : base(name, email, fingerprint, product, expires)
        { }


    }
}
