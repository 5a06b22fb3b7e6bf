/*
 * Sets release/Win32 build arguments on the command and sends it, serialized, to the web service's
 * BuildProtectedDll. It then requests the user's binary list with the same machine id, session
 * token, credentials and build arguments. The returned files are saved under "bin" in the folder
 * of the service executable. Around the save, the service is stopped if it is running and started
 * again, both through FuncHelper.InvokeNoExcept. Handle returns true whenever no exception
 * escapes.
 */
using System;
using System.IO;

using ManagerUI.Common;
using ManagerUI.Common.Query;

using CommandPattern;
using DatatypeExtensions;
using CommandPattern.Commands;
using CommandPattern.Queries;


namespace ManagerUI.DomainLayer.CommandHandler
{
    public class BuildProtectedDllCommandHandler : ICommandHandler<BuildProtectedDllCommand>
    {
		private readonly IWebReferenceProvider _provider;
        private readonly IQueryHandler<GetServiceExecutablePathQuery, string> _pathResolver;
        private readonly Func<ISystemService> _getService;

        public BuildProtectedDllCommandHandler(IWebReferenceProvider provider,
                                                IQueryHandler<GetServiceExecutablePathQuery, string> pathResolver,
                                                Func<ISystemService> getService)
        {
			if (provider == null) throw new ArgumentNullException("provider");
			_provider = provider;
            if (pathResolver == null) throw new ArgumentNullException("pathResolver");
            _pathResolver = pathResolver;
            _getService = getService;
        }

        public bool Handle(BuildProtectedDllCommand command)
        {
            // Set before serializing, so both the build request and the list query carry the same
            // arguments.
            command.BuildArguments = GetBuiltArgs();

			_provider.GetService().BuildProtectedDll(DatatypeSerializer.Serialize(command));
            
            var qry = new GetUserBinaryListQuery
             {
                 MachineId         = command.MachineId, 
                 WebSessionToken   = command.WebSessionToken, 
                 Creds             = command.Creds, 
                 BuildArguments    = command.BuildArguments,
             };

             DatatypeSerializer.Serialize(qry);
            
            
            var result = _provider.GetService().GetUserBinaryList(DatatypeSerializer.Serialize(qry));

            // When GetExecFolder returns empty, Path.Combine gives just "bin", relative to the
            // current directory.
            var exec_folder = Path.Combine(GetExecFolder(), "bin");


            var service = _getService();
            // Stop is called only for a running service, but Start below is attempted either way.
            if (service.IsRunning)
            {
                FuncHelper.InvokeNoExcept(service.Stop);
            }

            foreach (var item in result)
            {
                // Each save's result goes unchecked, so Handle returns true even if some files
                // were not written.
                FileObjectExt.TrySaveFile(exec_folder, item);
            }

			FuncHelper.InvokeNoExcept(service.Start);
            return true;
        }

        /// <summary>
        /// Returns the directory of the resolved service executable with a trailing separator, for
        /// example "svc/x.exe" → "svc/". It returns an empty string when the resolved path is empty
        /// or has no directory part.
        /// </summary>
        private string GetExecFolder()
        {
            var path = FuncHelper.InvokeNoExcept(() => _pathResolver.Handle(new GetServiceExecutablePathQuery()));
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(Path.GetDirectoryName(path))) return string.Empty;
            return Path.GetDirectoryName(path) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Plain concatenation that relies on GetExecFolder's trailing separator; with an empty
        /// folder, the result is just name.
        /// </summary>
        private string GetFullPath(string name)
        {
            return GetExecFolder() + name;
        }

        /// <summary>
        /// Always release and Win32; no value from the command is used.
        /// </summary>
        private DataImpl.BuildArguments GetBuiltArgs()
        {
            return new DataImpl.BuildArguments(DataImpl.BuildArguments.Type.Release,
                                                DataImpl.BuildArguments.Platform.Win32);
        }
    }
}
