/*
 * Extension validity checks for owner data. Credentials need an email that passes IsEmail and a
 * non-null password hash. An extended owner needs an email that MailAddress can parse, plus either
 * a first and last name or a full name.
 */
using System.Net.Mail;
using DataContracts;
using ManagerUI.Common;
using DatatypeExtensions;

namespace ManagerUI.PresentationLayer
{
    internal static class LicenceOwnerExt
    {
        public static bool IsValid(this IOwnerCredentials creds)
        {
            return creds.Email.IsEmail() && creds.PasswordHash != null;
        }
        public static bool IsValid(this IOwnerExtended owner)
        {
            ISpecification<string> v_notEmpty = new Specification<string>(o => o.NotEmpty());
            ISpecification<string> v_Email = new Specification<string>(o =>
                {
                    try
                    {
                        new MailAddress(o);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                });

            var validEmail = v_Email.IsSatisfied(owner.Email);
            // && binds tighter than ||, so this reads (first and last) or full, and an owner with
            // only FullName set passes.
            var hasName = v_notEmpty.IsSatisfied(owner.FirstName) &&
                             v_notEmpty.IsSatisfied(owner.LastName) ||
                                     v_notEmpty.IsSatisfied(owner.FullName);
            return validEmail && hasName;
        }
    }
}
