using System;
using System.Linq;
using CommandPattern;
using System.Windows.Forms;
using ManagerUI;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class AskForCredentialsQueryHandler : IQueryHandler<AskForCredentialsQuery, IOwnerCredentials>
    {
        private readonly IQueryHandler<GetLoginDialogQuery, Form> _getForm;

        public AskForCredentialsQueryHandler(IQueryHandler<GetLoginDialogQuery, Form> getForm)
        {
            _getForm = getForm;
        }

        public IOwnerCredentials Handle(AskForCredentialsQuery req)
        {
            // The hash starts as 32 zero bytes so a dialog that never sets it can be told apart
            // from a real entry.
            var creds = new OwnerCredentials
            {
                Email = req.OwnerEmail,
                PasswordHash = new Byte[32]
            };

            var query = new GetLoginDialogQuery { Creds = creds };

            using (var form = _getForm.Handle(query))
            {
                // Only OK with a non-empty email and a hash changed from all zeros counts. Cancel
                // or an untouched hash returns null.
                if ((form.ShowDialog() == DialogResult.OK) && !string.IsNullOrEmpty(creds.Email) && creds.PasswordHash != null && !creds.PasswordHash.SequenceEqual(new Byte[32]))
                {
                    return creds;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
