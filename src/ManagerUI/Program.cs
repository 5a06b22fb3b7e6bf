using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using CommandPattern;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using ManagerUI.DomainLayer;
using ManagerUI.DomainLayer.CommandHandler;
using ManagerUI.DomainLayer.QueryHandler;
using ManagerUI.PresentationLayer;
using WebServiceClient.WebReference;
using SimpleInjector;
using SimpleInjector.Diagnostics;

namespace ManagerUI
{
    public static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Any argument selects a console mode and skips the window. Only the first argument is
            // read.
            if (args.Length > 0)
            {
                Environment.ExitCode = RunStartMode(Bootstrap(), args[0]);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(CreateMainWindow(Bootstrap()));
        }

        /// <summary>
        /// A console start mode instead of the window; its exit code.
        /// </summary>
        public static int RunStartMode(Container container, string argument)
        {
            // Keys match ignoring case, so /START works too.
            var modes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
            {
                { "/update", typeof(SystemServiceUpdator) },
                { "/uninstall", typeof(SystemServiceUninstaller) },
                { "/cleanup", typeof(ApplicationExtensionCleanupHandler) },
                { "/start", typeof(SystemServiceStarter) },
            };
            Type mode;
            if (!modes.TryGetValue(argument, out mode))
            {
                Console.Error.WriteLine("Unknown argument {0}; the start modes are /update, /uninstall, /cleanup and /start.", argument);
                // Exit codes: 0 the mode ran, 1 it threw, 2 the argument is unknown.
                return 2;
            }
            try
            {
                ((StartupCommandHandler)container.GetInstance(mode)).Handle();
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(">> {0}", ex.GetCompositeMessage());
                return 1;
            }
        }

        /// <summary>
        /// The main window with the owner's preset credentials (context.json) for its title.
        /// </summary>
        public static MainWindow CreateMainWindow(Container container)
        {
            var query = container.GetInstance<IQueryProcessor>();

            // The window always gets credentials: an empty OwnerCredentials when none are preset.
            return new MainWindow(
                container.GetInstance<IDictionary<string, IAppLocaleStringtable>>(),
                query,
                container.GetInstance<ICommandProcessor>(),
                container.GetInstance<IQueryHandler<GetFormFactoryQuery, Func<object, Form>>>(),
                container.GetInstance<ApplicationState>(),
                query.Process(new ReadPreSetCredentialsQuery()) ?? new OwnerCredentials());
        }

        /// <summary>
        /// Composition root: every handler of the program, the decorators of the web-service
        /// requests, the processors, the shared state and the dialog factory.
        /// </summary>
        public static Container Bootstrap()
        {
            var container = new Container();
            // Lets the start modes and the window's other concrete types resolve without
            // registration.
            container.Options.ResolveUnregisteredConcreteTypes = true;

            // The handlers of the program; the web-service client's own ones (WebServiceClient,
            // LeaseExtensionClient) answer LeaseExtensionClient only.
            container.Register(typeof(IQueryHandler<,>), ProgramHandlers(container, typeof(IQueryHandler<,>)));
            container.Register(typeof(ICommandHandler<>), ProgramHandlers(container, typeof(ICommandHandler<>)));

            // Decorators wrap in the order registered. The SoapException ones sit next to the
            // handler and WebServiceCallExceptionHandler is outermost, so reordering changes which
            // decorator sees which exception.
            container.RegisterDecorator(typeof(IQueryHandler<,>), typeof(SoapExceptionInQueryHandler<,>));
            container.RegisterDecorator(typeof(ICommandHandler<>), typeof(SoapExceptionInCommandHandler<>));
            container.RegisterDecorator(typeof(IQueryHandler<,>), typeof(AnonymousRequestDecorator<,>));
            container.RegisterDecorator(typeof(ICommandHandler<>), typeof(AnonymousRequestDecorator<>));
            container.RegisterDecorator(typeof(IQueryHandler<,>), typeof(WebServiceRequestDecorator<,>));
            container.RegisterDecorator(typeof(ICommandHandler<>), typeof(WebServiceRequestDecorator<>));
            container.RegisterDecorator(typeof(ICommandHandler<>), typeof(DongleStateCommandHandlerDecorator<>));
            container.RegisterDecorator(typeof(ICommandHandler<>), typeof(ElevatedPrivilegesRequestDecorator<>));
            container.RegisterDecorator(typeof(IQueryHandler<,>), typeof(WebServiceCallExceptionHandler<,>));
            container.RegisterDecorator(typeof(ICommandHandler<>), typeof(WebServiceCallExceptionHandler<>));
            // Registered last and for this closed query only, so it wraps all the others there.
            container.RegisterDecorator(typeof(IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials>), typeof(ObserverGetOwnerCredentialsQueryHandler));

            container.RegisterInstance<IQueryProcessor>(new SimpleInjectorQueryProcessor(container));
            container.RegisterInstance<ICommandProcessor>(new SimpleInjectorCommandProcessor(container));
            container.RegisterSingleton<ApplicationState>();
            var locales = new AppLocaleContainer
            {
                { "RU", AppLocaleStringtable_RU.Create() },
                { "EN", AppLocaleStringtable_EN.Create() }
            };
            // One locale object serves both its own class and the dictionary interface.
            container.RegisterInstance(locales);
            container.RegisterInstance<IDictionary<string, IAppLocaleStringtable>>(locales);
            container.Register<IDictionary<string, Func<object, Form>>, FormFactoryRegistrar>();
            container.RegisterSingleton<Service1>(() => new Service1());
            container.Register<IWebReferenceProvider, WebReferenceProvider>();
            container.RegisterSingleton<IExceptionConverter<SoapException>, DefaultSoapExceptionConverter>();
            container.RegisterInstance<INamedPipeClient>(new NamedPipeSyncClient(Properties.Settings.Default.LicenceManagerPipeName, 2000));
            container.RegisterInstance(ServiceExecutable.Instance);
            // Under Mono the service is built from SystemServiceStandIn; otherwise it is resolved
            // by the name in the settings. As a singleton it is built once.
            container.RegisterSingleton<ISystemService>(() => Type.GetType("Mono.Runtime") != null
                ? new SystemServiceStandIn.LicenceManagerService(Properties.Settings.Default.LicensingServiceName, ServiceExecutable.Instance, Properties.Settings.Default.LicenceManagerPipeName)
                : new SystemServiceResolver().GetInstance(Properties.Settings.Default.LicensingServiceName));
            // Creating the delegate resolves nothing; the service is built on the first call.
            container.RegisterInstance<Func<ISystemService>>(container.GetInstance<ISystemService>);
            // Runs on every DownloadServiceExecutableCommandHandler the container creates.
            container.RegisterInitializer<DownloadServiceExecutableCommandHandler>(handler =>
            {
                handler.ServiceFileName = ServiceExecutable.Instance.Name;
                handler.FilesToLoad = new List<CommandPattern.Queries.FileVersion> { new CommandPattern.Queries.FileVersion { Name = ServiceExecutable.Instance.Name } };
            });

            // It takes the two credential handlers by their classes on purpose: preset, else asked.
            container.GetRegistration(typeof(IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials>)).Registration
                .SuppressDiagnosticWarning(DiagnosticType.ShortCircuitedDependency, "reads the preset credentials, else asks");

            return container;
        }

        private static IEnumerable<Type> ProgramHandlers(Container container, Type handlerType)
        {
            // Only types in namespaces beginning with ManagerUI are taken; types with no namespace
            // are left out.
            return container.GetTypesToRegister(handlerType, new[] { typeof(Program).Assembly })
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("ManagerUI"));
        }
    }
}
