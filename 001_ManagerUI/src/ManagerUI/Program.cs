using System;
using CommandPattern;
using SimpleInjector;

namespace ManagerUI
{
    static class Program
    {
        /// <summary>
        /// Composition root: one container with every handler of the program and the processors.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var container = new Container();
            var assemblies = new[] { typeof(Program).Assembly };
            container.Register(typeof(IQueryHandler<,>), assemblies);
            container.Register(typeof(ICommandHandler<>), assemblies);
            container.RegisterInstance<IQueryProcessor>(new SimpleInjectorQueryProcessor(container));
            container.RegisterInstance<ICommandProcessor>(new SimpleInjectorCommandProcessor(container));
        }
    }
}
