/*
 * Carries a build configuration and a target platform as a data contract. Both enums reserve 0 for
 * NotSpecified, so a default-constructed or unset instance reads as unspecified on both settings.
 */
using System;
using System.Data.Odbc;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.Serialization;



namespace DataImpl
{
    [DataContract(Name="DataImpl.BuildArguments")]
    public class BuildArguments
    {
        public enum Type
	    {
		    NotSpecified = 0,
            Debug = 1,
            Release = 2
	    }
        public enum Platform
	    {
		    NotSpecified=0,
            Win32=1,
            x86=2,
            x64=3
	    }

        [DataMember]
        public Type TargetType { get; set; }
        [DataMember]
        public Platform TargetPlatform {get; set; }

        public BuildArguments()
        {}
        /// <summary>
        /// Stores both values exactly as given; nothing here checks them.
        /// </summary>
        public BuildArguments(Type type, Platform platform)
        {
            TargetType = type;
            TargetPlatform = platform;
        }
    }
}
