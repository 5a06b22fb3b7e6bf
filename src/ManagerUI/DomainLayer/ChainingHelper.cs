/*
 * Prepares a request by running two helpers in turn. The required First helper fills in the
 * request, then the optional Next helper gets the same request if one is set. AddNext sets Next
 * and returns the same chain object, so calling it again replaces Next rather than appending to
 * it.
 */
using ManagerUI.Common;
using CommandPattern;
using System;

namespace ManagerUI.DomainLayer
{
    public class ChainingRequestArgumentHelper : IRequestArgumentHelper
    {
        public IRequestArgumentHelper First { get; private set; }
        public IRequestArgumentHelper Next { get; set; }

        public ChainingRequestArgumentHelper(IRequestArgumentHelper first)
        {
            // A null first link is rejected here, so SetNecessaryProperties can call First without
            // checking it.
            if (first == null)
                throw new ArgumentNullException("First");

            First = first;
        }
        
        public void SetNecessaryProperties<TResult>(IRequest<TResult> request)
        {
            First.SetNecessaryProperties(request);
            // Next may itself be a ChainingRequestArgumentHelper, which is how chains longer than
            // two links are built.
            if (Next != null)
                Next.SetNecessaryProperties(request);            
        }    
    }

    public static class ChainingRequestArgumentHandlerExt
    {
        public static ChainingRequestArgumentHelper AddNext(this ChainingRequestArgumentHelper helper, IRequestArgumentHelper next)
        {
            helper.Next = next;
            return helper;
        }
    }
}
