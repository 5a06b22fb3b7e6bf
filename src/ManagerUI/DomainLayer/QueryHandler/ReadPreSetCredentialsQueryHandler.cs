using CommandPattern;
using DataContracts;
using ManagerUI.Common.Query;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class ReadPreSetCredentialsQueryHandler : IQueryHandler<ReadPreSetCredentialsQuery, IOwnerCredentials>
    {
        /// <summary>
        /// Returns null when no email is stored. When a password is stored it becomes the hash,
        /// otherwise the hash stays null for the caller to ask for.
        /// </summary>
        public IOwnerCredentials Handle(ReadPreSetCredentialsQuery query)
        {
            var cache = new ContextFile();
            var context = cache.load();
            
            if (context.email != null)
            {
                if (context.password != null)
                {
                    return new OwnerCredentials
                    {
                        Email = context.email,
                        PasswordHash = context.password
                    };
                }

                return new OwnerCredentials
                {
                    Email = context.email
                };
            }
            
            return null;
        }
    }
}
