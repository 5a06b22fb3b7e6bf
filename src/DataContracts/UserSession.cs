/*
 * Gives each session a random Guid id and a text form of that id.
 */
using System;

namespace DataContracts
{
    using System.Runtime.Serialization;

    public static class Ext
    {
        public static string ToAlphanumeric(this string str)
        {
            var strarr = str.ToCharArray();
            strarr = Array.FindAll(strarr, (c) => (char.IsLetterOrDigit(c)
                                              || char.IsWhiteSpace(c)
                                              || c == '-'));
            return new string(strarr);
        }
    }

    [DataContract(Name="DataContracts.UserSession")]
    public class UserSession : IUserSession
    {
        /// <summary>
        /// The private setter still lets deserialization restore the id that was sent, in place of
        /// the one the constructor made.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }

        public UserSession()
        {
            Id = Guid.NewGuid();
        }

        public string Flatten()
        {
            // Guid.ToString() yields only hex digits and hyphens, and ToAlphanumeric keeps all of
            // them, so this returns the plain Guid text.
            return this.Id.ToString().ToAlphanumeric();
        }
    }
}
