/*
 * Provides a string filter extension and a serializable session token whose identity is a new
 * random Guid; Flatten passes that Guid's text through the filter to give the session a plain
 * string form.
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
using System.Runtime.Serialization;

namespace DataContracts
{
    public static class Ext
    {
        public static string ToAlphanumeric( this string str)
        {
            // Keeps only letters, digits, whitespace and hyphens, in their original order, so
            // "a-b_c!" becomes "a-bc"; a null string throws on ToCharArray.
            return new string(Array.FindAll<Char>(str.ToCharArray(), c => (char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || c=='-')));
        }
    }
    [DataContract(Name="DataContracts.UserSession")]
    public class UserSession : IUserSession
    {
        [DataMember]
        public Guid Id { get; private set; }
        public UserSession()
        {
            Id = Guid.NewGuid();
        }
        public string Flatten()
        {
            // The default Guid text is 32 hex digits and four hyphens, and every one of those
            // characters passes the filter.
            return Id.ToString().ToAlphanumeric();
        }
    }
}
