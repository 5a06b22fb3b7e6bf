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
            return String.Format("{0}@{1}.{2}", Name, SLD, TLD);
        }

        public static Email Parse(string email)
        {
            string[] s1 = email.Split('@');
            if (s1.Length != 2) throw new ApplicationException("Invalid format.");

            Email e = new Email();
            e.Name = s1[0]; // user name or an alias
            int l = s1[1].LastIndexOf('.');
            if (l < 0) throw new ApplicationException("Invalid format.");
            string[] s2 = { s1[1].Substring(0, l), s1[1].Substring(l + 1) };

            if (s2 == null) throw new ApplicationException("Invalid format.");
            int n = s2.Length;
            e.TLD = s2[n - 1];
            e.SLD = s2[0];

            return e;
        }
    }
}
