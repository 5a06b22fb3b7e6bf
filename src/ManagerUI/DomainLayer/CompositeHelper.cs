/*
 * Applies a sequence of request-preparation helpers to one request, calling each in enumeration
 * order. The stored sequence is enumerated again on every call.
 */
using System.Collections.Generic;
using ManagerUI.Common;
using CommandPattern;

namespace ManagerUI.DomainLayer
{
    public class CompositeHelper : IRequestArgumentHelper
    {
        private IEnumerable<IRequestArgumentHelper> _helpers;
        public CompositeHelper(IEnumerable<IRequestArgumentHelper> helpers)
        {
            _helpers = helpers;            
        }

        public void SetNecessaryProperties<TResult>(IRequest<TResult> request)
        {
            foreach (var helper in _helpers)
            {
                helper.SetNecessaryProperties(request);
            }
        }
    }

}
