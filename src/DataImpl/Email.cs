/*
 * Represents an e-mail address split into a local name, a second-level part and a top-level part.
 * Parse builds it from text and ToString joins the parts back together.
 */
using System;
using System.Data.Odbc;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security;
using System.Security.Cryptography;
using DataContracts;
using System.Runtime.Serialization;


namespace DataImpl
{
    [DataContract(Name="DataImpl.Email")]
    public class Email : IEmail
    {
        [DataMember]
        public string Name {get; protected set;}
        [DataMember]
        public string SLD { get; protected set; }
        [DataMember]
        public string TLD { get; protected set; }

        public override string ToString()
        {
            // For any address that Parse accepts, formatting the parsed parts reproduces the
            // original text.
            return String.Format("{0}@{1}.{2}", Name, SLD, TLD);
        }

        public static Email Parse(string email)
        {
            string[] parts = email.Split('@');
            if (parts.Length != 2) throw new ApplicationException("Invalid format.");

            Email e = new Email();
            e.Name = parts[0]; // user name or an alias
            int dotIndex = parts[1].LastIndexOf('.');
            if (dotIndex < 0) throw new ApplicationException("Invalid format.");
            string[] domainParts = { parts[1].Substring(0, dotIndex), parts[1].Substring(dotIndex + 1) };

            if (domainParts == null) throw new ApplicationException("Invalid format.");
            int n = domainParts.Length;
            e.TLD = domainParts[n - 1];
            e.SLD = domainParts[0];

            return e;
        }
    }
}
