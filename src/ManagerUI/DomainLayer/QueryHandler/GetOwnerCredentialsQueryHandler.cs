using CommandPattern;
using DataContracts;
using ManagerUI.Common.Query;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetOwnerCredentialsQueryHandler : IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials>
    {
        private readonly ReadPreSetCredentialsQueryHandler _read;
        private readonly AskForCredentialsQueryHandler _ask;

        public GetOwnerCredentialsQueryHandler(
            ReadPreSetCredentialsQueryHandler read, 
            AskForCredentialsQueryHandler ask)
        {
            _read = read;
            _ask = ask;
        }

        public IOwnerCredentials Handle(GetOwnerCredentialsQuery query)
        {
            // A stored email equal to this placeholder is treated as no saved owner, so the login
            // dialog is shown instead.
            const string defaultOwner = "owner@vendor.example";

            var attempt = _read.Handle<ReadPreSetCredentialsQuery, IOwnerCredentials>();

            if (attempt == null || attempt.Email == defaultOwner)
            {
                attempt = _ask.Handle<AskForCredentialsQuery, IOwnerCredentials>();
            }

            // An email known without a password hash reopens the dialog with that email prefilled.
            // If the dialog is cancelled, the result is null.
            if (attempt != null && attempt.PasswordHash == null)
            {
                attempt = _ask.Handle(new AskForCredentialsQuery { OwnerEmail = attempt.Email });
            }

            return attempt;
        }
    }
}
