/*
 * Resolves form names to builders. A dictionary given at construction maps each name to a function
 * that creates a Form from one argument. Handle returns that function, or throws
 * UnknownDialogException, whose message carries the missing name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public abstract class DialogFactoryException : SystemException
    {
        protected DialogFactoryException(string message)
            : base(message)
        {
        }
    }

    public class UnknownDialogException : DialogFactoryException
    {
        public UnknownDialogException(string name)
            : base(String.Format("Unknown form: {0}", name))
        {

        }
    }
    public class GetFormFactoryQueryHandler : IQueryHandler<GetFormFactoryQuery, Func<object, Form>>
    {
        private readonly IDictionary<String, Func<object, Form>> _factory;

        public GetFormFactoryQueryHandler(IDictionary<String, Func<object, Form>> factory)
        {
            _factory = factory;
        }

        public Func<object, Form> Handle(GetFormFactoryQuery req)
        {
            // Whether names match case-sensitively depends on the comparer of the dictionary that
            // was passed in.
            if (_factory.ContainsKey(req.Name))
                return _factory[req.Name];
            else
                throw new UnknownDialogException(req.Name);
        }
    }
}
