/*
 * Maps command type names to lists of subscribers and runs them when a command is triggered. The
 * registry is static, so subscriptions made through any instance are shared by all instances.
 * Invoke builds a command from a type name and a string payload, then dispatches it through the
 * generic Trigger.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommandPattern
{
    public class CommandDispatcher : ICommandDispatcher
    {
        private static readonly Dictionary<string, List<Action<ICommand>>> registeredCommands = new Dictionary<string, List<Action<ICommand>>>();

        public void Subscribe<T>(Action<ICommand> action) where T : ICommand
        {
            var name = typeof(T).ToString();
            // A repeated subscription for the same type is appended, so a handler added twice runs
            // twice.
            if (registeredCommands.ContainsKey(name))
            {
                registeredCommands[name].Add(action);
                return;
            }
            registeredCommands.Add(name, new List<Action<ICommand>>{action});
        }

        public void Trigger<T>(T command) where T : ICommand
        {
            var key = typeof (T).ToString();            
            RunTrigger(command, key);
        }

        public void Trigger<T>(T command, Type type) where T : ICommand
        {
            var key = type.ToString();
            RunTrigger(command, key);             
        }

        /// <summary>
        /// Subscribers run in subscription order; an exception from one stops the rest.
        /// </summary>
        protected static void RunTrigger(ICommand command, string key)
        {
            if (!registeredCommands.ContainsKey(key))
            {
                throw new InvalidOperationException("No subscribers for the command found.");
            }

            var subscribers = registeredCommands[key];
            foreach (var subscriber in subscribers)
            {
                subscriber(command);
            }
        }

        public void Invoke(string commandKey, string innerData)
        {
            // Expects a simple name: "SavePublicKeyCommand" resolves to
            // CommandPattern.SavePublicKeyCommand.
            Type type = Type.GetType("CommandPattern." + commandKey);
            if (type == null || !typeof(ICommand).IsAssignableFrom(type))
            {
                throw new ArgumentException("Unknown command.", "commandKey");
            }
            object command = Activator.CreateInstance(type, innerData); // look for a constructor with 1 arg of type string
            // Picks the one-parameter Trigger and closes it over the runtime type, so the lookup
            // key is that type's name and not ICommand.
            var method = typeof (CommandDispatcher).GetMethods()
                .First(m => m.Name == "Trigger" && m.GetParameters().Length == 1)
                .MakeGenericMethod(type);
            method.Invoke(this, new[] {command});
        }
    }
}
