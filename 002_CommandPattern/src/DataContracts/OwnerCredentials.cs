/*
 * Holds an owner's email and a SHA-256 password hash. The SetHash overloads hash text as UTF-8, a
 * Guid's 16 bytes or a raw buffer, and each gives a 32-byte hash. Validate reports whether the
 * object can be serialized with its required members present.
 */
using System;
using System.Text;

namespace DataContracts
{
    using System.Security.Cryptography;
    using System.Runtime.Serialization;
    using System.IO;

    [DataContract(Name="DataContracts.OwnerCredentials")]
    public class OwnerCredentials : IOwnerCredentials
    {
        /// <summary>
        /// Both members are IsRequired with EmitDefaultValue false, so DataContractSerializer
        /// refuses to write an instance where either one is null.
        /// </summary>
        [DataMember(IsRequired=true, EmitDefaultValue=false)]
        public string Email { get; set; }
        [DataMember(IsRequired=true, EmitDefaultValue=false)]
        public byte[] PasswordHash { get; set; }

        public OwnerCredentials() { }
        public OwnerCredentials(string email, byte[] passwordHash)
        {
            this.Email = email;
            this.PasswordHash = passwordHash;
        }
    }

    public static class OwnerCredentialsExt
    {
        public static byte[] ComputeHash(byte[] buffer)
        {
            using (HashAlgorithm ha = new SHA256CryptoServiceProvider())
                return ha.ComputeHash(buffer);
        }

        public static void SetHash(this OwnerCredentials val, string input)
        {
            val.PasswordHash = ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
        }

        public static void SetHash(this OwnerCredentials val, Guid input)
        {
            // Guid.ToByteArray gives 16 bytes, so equal Guids always hash alike.
            val.PasswordHash = ComputeHash(input.ToByteArray());
        }

        public static void SetHash(this OwnerCredentials val, Byte[] buffer)
        {
            val.PasswordHash = ComputeHash(buffer);
        }

        public static bool Validate(this OwnerCredentials val)
        {
            try
            {
                using (var ms = new MemoryStream())
                using (var sr = new StreamReader(ms))
                {
                    var serializer = new DataContractSerializer(typeof (OwnerCredentials));
                    // WriteObject throws when a required member is null, for example a missing
                    // Email, and the catch below turns that into false.
                    serializer.WriteObject(ms, val);
                    ms.Position = 0;
                    sr.ReadToEnd();
                    return true;
                }
            }
            catch (Exception e)
            {
                var err = e.Message;
                return false;
            }
        }
    }
}
