/*
 * Answers an ActivateDongleLicenceQuery by calling the web service from the injected provider. The
 * query goes through HandlerRequestHelper.FlattenStatic and is sent to ActivateDongleLicence, and
 * ExtractStatic produces the typed result from the reply. The constructor rejects a null provider.
 */
using System;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class ActivateDongleLicenceQueryHandler : IQueryHandler<ActivateDongleLicenceQuery, ActivateDongleLicenceQueryResult>
    {
        private readonly IWebReferenceProvider provider;

        public ActivateDongleLicenceQueryHandler(IWebReferenceProvider provider)
        {
            if (provider == null) throw new ArgumentNullException("provider");
            this.provider = provider;
        }


        public ActivateDongleLicenceQueryResult Handle(ActivateDongleLicenceQuery query)
        {
            return HandlerRequestHelper.ExtractStatic<ActivateDongleLicenceQueryResult>(
                provider.GetService().ActivateDongleLicence(HandlerRequestHelper.FlattenStatic(query))
                );
        }
    }
}
