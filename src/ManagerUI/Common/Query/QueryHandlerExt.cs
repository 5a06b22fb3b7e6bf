/*
 * Handle overloads for query handlers. Each builds the matching query from plain arguments, or
 * with new() for parameterless queries, and returns the handler's result unchanged.
 */
using CommandPattern.Queries;
using DataContracts;
using CommandPattern;
using System.Windows.Forms;
using System;

namespace ManagerUI.Common.Query
{
    public static class QueryHandlerExt
    {
        public static TResult Handle<TQuery, TResult>(this IQueryHandler<TQuery, TResult> handler)
            where TQuery : IQuery<TResult>, IParameterless, new()
            where TResult : class
        {
            // TQuery and TResult are both inferred from the handler's type, so a call needs no
            // type arguments.
            return handler.Handle(new TQuery());
        }

        public static Form Handle(this IQueryHandler<GetResetPasswordDialogQuery, Form> handler, string email)
        {
            // Only Email is set, so Sink stays null.
            var request = new GetResetPasswordDialogQuery
            {
                Email = email
            };

            return handler.Handle(request);
        }

        public static Func<Object, Form> Handle(this IQueryHandler<GetFormFactoryQuery, Func<Object, Form>> handler, string name)
        {
            return handler.Handle(new GetFormFactoryQuery
            {
                Name = name
            });
        }

        public static UserSession Handle(this IQueryHandler<AuthenticateSessionQuery, UserSession> handler, IOwnerCredentials creds, IMachineId machineId)
        {
            var request = new AuthenticateSessionQuery
            {
                UserCredentials = creds,
                MachineId = (MachineId)machineId
            };

            return handler.Handle(request);
        }

        public static CheckProductCodeQueryResult Handle(this IQueryHandler<CheckProductCodeQuery, CheckProductCodeQueryResult> handler, string productCode)
        {
            return handler.Handle(new CheckProductCodeQuery
            {
                ProductCode = productCode,
            });
        }
    }
}
