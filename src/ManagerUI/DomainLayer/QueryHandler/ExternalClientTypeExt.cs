using System;
using System.Net.Mail;
using DataContracts;

namespace ManagerUI.DomainLayer.QueryHandler
{
    internal static class ExternalClientTypeExt
    {
        public static bool IsEmpty(this string input)
        {
            var nullOrEmpty = string.IsNullOrEmpty(input);
            var nullOrWhiteSpace = string.IsNullOrWhiteSpace(input);
            // Null, empty and whitespace-only all count as empty, since IsNullOrWhiteSpace is true
            // for each of them.
            return nullOrEmpty | nullOrWhiteSpace;
        }

        public static bool IsUnknown(this string input)
        {
            return input == "unknown";
        }

        public static bool IsEmail(this string input)
        {
            try
            {
                // MailAddress throws on malformed or null input, which is reported as false rather
                // than propagated.
                new MailAddress(input);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsGuid(this string input)
        {
            try
            {
                Guid parsed;
                return Guid.TryParse(input, out parsed);
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValid(this PluginOwnerInfo client)
        {
            var emailOk = !client.Email.IsEmpty() && !client.Email.IsUnknown() && client.Email.IsEmail();
            var nameOk = !client.Name.IsEmpty() && !client.Name.IsUnknown();
            // Only emptiness and the "unknown" marker are checked here; the Guid is not parsed.
            var guidOk = !client.Guid.IsEmpty() && !client.Guid.IsUnknown();
            return emailOk & nameOk & guidOk;
        }

        public static bool IsValid(this IOwnerCredentials client)
        {
            var emailOk = !client.Email.IsEmpty() && !client.Email.IsUnknown() && client.Email.IsEmail();
            // Any non-null hash passes, including the 32 zero bytes used as the dialog's
            // placeholder.
            var passwordOk = client.PasswordHash != null;
            return emailOk & passwordOk;
        }
    }
}
