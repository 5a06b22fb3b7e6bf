using System;
using CommandPattern;
using DataContracts;
using System.Web.Services.Protocols;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class AuthenticateSessionQueryHandler : IQueryHandler<AuthenticateSessionQuery, UserSession>
    {
        private readonly IWebReferenceProvider provider;
        public AuthenticateSessionQueryHandler(IWebReferenceProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
        }

        public UserSession Handle(AuthenticateSessionQuery req)
        {
            var service = provider.GetService();

            // Login runs first; if it throws, the credentials below are never written to the
            // context file.
            var reply = service.Login(HandlerRequestHelper.FlattenStatic(req));

            var response = HandlerRequestHelper.ExtractStatic<UserSession>(reply);

            // Only a successful login persists the email and password hash, which later runs read
            // back as preset credentials.
            var client = new Context
            {
                email = req.UserCredentials.Email,
                password = req.UserCredentials.PasswordHash
            };

            if (response != null)
            {
                var cache = new ContextFile();
                cache.update(client);
            }

            return response;
        }
    }
}
