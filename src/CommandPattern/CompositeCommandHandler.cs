namespace CommandPattern
{
    using System.Collections;
    using System.Collections.Generic;
	
	public class CompositeCommandHandler<TCommand> : ICommandHandler<TCommand>, IEnumerable where TCommand : ICommand
    {
        private List<ICommandHandler<TCommand>> commands = new List<ICommandHandler<TCommand>>();

        public CompositeCommandHandler()
        {
        }
		
		public CompositeCommandHandler(IEnumerable<ICommandHandler<TCommand>> commands)
        {
            this.commands.AddRange(commands);
        }

        public void Add(ICommandHandler<TCommand> value)
        {
            this.commands.Add(value);
        }

        public bool Handle(TCommand req)
        {
            bool res = true;
            foreach (var c in this.commands)
            {
                res &= c.Handle(req);
            }
            return res;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.commands.GetEnumerator();
        }
    }
}
