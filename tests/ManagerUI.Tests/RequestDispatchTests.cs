using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandPattern;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;
using ManagerUI.DomainLayer.CommandHandler;
using ManagerUI.DomainLayer.QueryHandler;
using Xunit;

namespace ManagerUI.Tests
{
    public class RequestDispatchTests
    {
        class RecordingLicenceManager : IQueryHandler<LicenceManagerQuery, string>
        {
            public readonly List<string> Lines = new List<string>();

            public string Handle(LicenceManagerQuery query)
            {
                Lines.Add(query.QueryLine);
                return query.QueryLine == "lic" ? "StateUpdated" : "Failed";
            }
        }

        [Fact]
        public void QueryProcessorDispatchesByRuntimeTypeToTheDialogFactoryHandler()
        {
            Func<object, Form> about = o => null;
            var resolver = new HandlerResolver();
            var handler = new GetFormFactoryQueryHandler(new Dictionary<string, Func<object, Form>> { { "AppInfoDialog", about } });
            resolver.Register(typeof(IQueryHandler<GetFormFactoryQuery, Func<object, Form>>), () => handler);
            var processor = new QueryProcessor(resolver);

            Assert.Same(about, processor.Process(new GetFormFactoryQuery { Name = "AppInfoDialog" }));
            Assert.Throws<UnknownDialogException>(() => processor.Process(new GetFormFactoryQuery { Name = "Nope" }));
        }

        [Fact]
        public void CommandProcessorDispatchesToTheLicenceManagerHandler()
        {
            var manager = new RecordingLicenceManager();
            var resolver = new HandlerResolver();
            resolver.Register(typeof(ICommandHandler<RestartComponentCommand>), () => new LicenceManagerCommandHandler(manager));
            var processor = new CommandProcessor(resolver);

            Assert.True(processor.Process(new RestartComponentCommand()));
            Assert.False(processor.Process(new RestartComponentCommand(RestartComponentCommand.ComponentType.web)));
            Assert.Equal(new[] { "lic", "web" }, manager.Lines);
        }

        [Fact]
        public void ACommandWithoutItsOwnHandlerIsNotDispatched()
        {
            var resolver = new HandlerResolver();
            resolver.Register(typeof(ICommandHandler<LicenceManagerCommand>), () => new LicenceManagerCommandHandler(new RecordingLicenceManager()));

            Assert.Throws<KeyNotFoundException>(() => new CommandProcessor(resolver).Process(new RestartComponentCommand()));
        }
    }
}
