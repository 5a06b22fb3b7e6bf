/*
 * An owner query keyed by a Guid and a mail address. One constructor parses both from strings and
 * leaves a property at its default when its parsing fails.
 */
using System;
using System.Net.Mail;
using DataContracts;

namespace CommandPattern.Queries {
    public class SelectOwnerQuery : Query<IOwner> {
        public Guid DbId { get; set; }

        public MailAddress Email { get; set; }

        public string TypeName { get { return GetType().Name; } }

        public SelectOwnerQuery() {
        }

        /// <summary>
        /// Each input is parsed on its own: a bad Guid string such as "abc" leaves DbId at its
        /// default, while a valid email is still set.
        /// </summary>
        public SelectOwnerQuery(string dbIdInput, string emailInput) {
            Guid id;
            if(TryParseGuid(dbIdInput, out id)) {
                DbId = id;
            }

            MailAddress email;
            if(TryParseEmail(emailInput, out email)) {
                Email = email;
            }
        }

        /// <summary>
        /// Catches any exception from MailAddress, including one for null or malformed input, and
        /// then reports false with the output left null.
        /// </summary>
        private bool TryParseEmail(string input, out MailAddress output) {
            output = null;
            try {
                output = new MailAddress(input);
                return true;
            }
            catch(Exception) {
                return false;
            }
        }

        private bool TryParseGuid(string input, out Guid output) {
            output = default(Guid);
            try {
                output = new Guid(input);
                return true;
            }
            catch(Exception) {
                return false;
            }
        }
    }
}
