/*
 * Holds an owner's e-mail and SHA-256 password hash for data contract exchange. The extensions set
 * the hash from a string (as UTF-8), from a Guid or from raw bytes, and Validate reports whether
 * the object serializes.
 */
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System;
using System.Security.Cryptography;


namespace DataContracts
{
    [DataContract(Name="DataContracts.OwnerCredentials")]
    public class OwnerCredentials : IOwnerCredentials
    {
        /// <summary>
        /// IsRequired combined with EmitDefaultValue false makes serialization fail while this
        /// member or PasswordHash is null, and that failure is what Validate detects.
        /// </summary>
        [DataMember(IsRequired=true,EmitDefaultValue=false)]
        public String Email { get; set; }
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public Byte[] PasswordHash { get; set; }

        public OwnerCredentials() { }

        public OwnerCredentials(String email, Byte[] passwordHash)
        {
            Email = email;
            this.PasswordHash = passwordHash;
        }
    }

    public static class OwnerCredentialsExt
    {
        public static void SetHash(this OwnerCredentials val, String input)
        {
            val.PasswordHash = ComputeHash(Encoding.UTF8.GetBytes(input));
        }

        public static void SetHash(this OwnerCredentials val, Guid input)
        {
            // Hashes the Guid's 16 bytes in ToByteArray order, not its text form.
            val.PasswordHash = ComputeHash(input.ToByteArray());
        }

        public static void SetHash(this OwnerCredentials val, byte[] buffer)
        {
            val.PasswordHash = ComputeHash(buffer);
        }

        /// <summary>
        /// Serializes into memory and returns true on success. Any exception, such as a missing
        /// required member, gives false.
        /// </summary>
        public static bool Validate(this OwnerCredentials val)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        new System.Runtime.Serialization.DataContractSerializer(typeof(OwnerCredentials)).WriteObject(ms, val);
                        ms.Position = 0;
                        sr.ReadToEnd();
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// The provider is disposed after each call, and the hash is always 32 bytes.
        /// </summary>
        public static Byte[] ComputeHash(Byte[] buffer)
        {
            using (var sha = new SHA256CryptoServiceProvider())
                return sha.ComputeHash(buffer);
        }
    }
}
