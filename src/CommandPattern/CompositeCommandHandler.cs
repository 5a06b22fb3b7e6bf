/*
 * Passes one command to a list of handlers for the same command type; Add together with
 * IEnumerable lets the list be filled with a collection initializer.
 */
namespace CommandPattern
{
    using System.Collections;
    using System.Collections.Generic;
	
	public class CompositeCommandHandler<TCommand> : ICommandHandler<TCommand>, IEnumerable where TCommand : ICommand
    {
        private List<ICommandHandler<TCommand>> handlers = new List<ICommandHandler<TCommand>>();

        public CompositeCommandHandler()
        {
        }
		
		public CompositeCommandHandler(IEnumerable<ICommandHandler<TCommand>> handlers)
        {
            this.handlers.AddRange(handlers);
        }

        public void Add(ICommandHandler<TCommand> value)
        {
            this.handlers.Add(value);
        }

        public bool Handle(TCommand req)
        {
            bool res = true;
            foreach (var c in this.handlers)
            {
                // The non-short-circuit &= runs every handler even after one returns false; the
                // result is true only if all handlers succeed, and true for an empty list.
                res &= c.Handle(req);
            }
            return res;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.handlers.GetEnumerator();
        }
    }
}
