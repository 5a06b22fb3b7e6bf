/*
 * Adds two Handle overloads for command handlers. One turns three raw strings into a
 * password-reset command with hashed secrets. The other builds any parameterless command with its
 * default constructor and passes it on.
 */
using DataContracts;
using ManagerUI.Common.Query;
using System.Linq;
using System;
using System.Security.Cryptography;
using System.Text;
using CommandPattern;
using CommandPattern.Commands;
using ManagerUI.Common.DataModel;

namespace ManagerUI.Common.Command
{
    public static class CommandHandlerExt
    {
        public static bool Handle(this ICommandHandler<ResetPasswordCommand> handler, params string[] input)
        {
            // Expects exactly email, new password and a codeword in GUID form, in that order. A
            // wrong count, including an empty array, or an unparsable codeword throws an
            // ArgumentException with no message.
            if (input.Count() != 3
                || !(Guid.TryParse(input[2], out var codeword)))
            {
                throw new ArgumentException();
            }

            // One SHA-256 instance hashes both secrets: the password's Encoding.Default bytes and
            // the codeword's 16 GUID bytes, so only digests reach the handler.
            var sha256 = new SHA256CryptoServiceProvider();
            var command = new ResetPasswordCommand
            {
                NewCreds = new OwnerCredentials
                {
                    Email = input[0],
                    PasswordHash = sha256.ComputeHash(Encoding.Default.GetBytes(input[1]))
                },
                CodewordHash = sha256.ComputeHash(codeword.ToByteArray())
            };

            return handler.Handle(command);
        }

        public static bool Handle<T>(this ICommandHandler<T> handler)
            where T : ICommand, IParameterless, new()
        {
            return handler.Handle(new T());
        }
    }
}
