/*
 * Types that combine handlers. A command also acts as a bool query, a wrapper turns any failure
 * into the result type's default value, and a composite runs several command handlers and combines
 * their results with AND.
 */
using System;

namespace CommandPattern.Temp {

    class Command : ICommandObject, IQueryObject<bool> {
    }

    class Query : IQueryObject<string> {
    }

    class QueryHandler : IQueryHandler<Query, string> {
        public string Handle(Query arg) {
            throw new NotImplementedException();
        }
    }

    class CommandHandler : ICommandHandler<Command>, IQueryHandler<Command, bool> {
        public bool Handle(Command arg) {
            throw new NotImplementedException();
        }
    }

    class ExceptionHandler<T, U> : IQueryHandler<T, U> where T : IQueryObject<U> {
        private readonly IQueryHandler<T, U> handler;

        public ExceptionHandler(IQueryHandler<T, U> handler) {
            this.handler = handler;
        }

        public U Handle(T arg) {
            try {
                return handler.Handle(arg);
            }
            catch {
                // Any failure yields default(U): null for reference types and false for bool.
                return default(U);
            }
        }
    }

    class CompositeHandler<T> : ICommandHandler<T>, IQueryHandler<T, bool> where T : ICommandObject {
        private readonly System.Collections.Generic.IEnumerable<ICommandHandler<T>> handlers;

        public CompositeHandler(System.Collections.Generic.IEnumerable<ICommandHandler<T>> handlers) {
            this.handlers = handlers;
        }

        public bool Handle(T arg) {
            // Starts as true, so an empty handler list returns true. The &= operator does not
            // short-circuit, so every handler still runs after one returns false.
            bool result = true;
            foreach (var handler in handlers) {
                result &= handler.Handle(arg);
            }
            return result;
        }
    }
}
