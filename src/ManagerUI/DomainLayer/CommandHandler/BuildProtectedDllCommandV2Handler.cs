/*
 * Handles a BuildProtectedDllCommandV2 by serializing the whole command and passing it to the
 * BuildProtectedDllV2 operation of the service from the injected provider, returning that
 * operation's boolean result.
 */
using ManagerUI.Common;
using CommandPattern;
using CommandPattern.Commands;

namespace ManagerUI.DomainLayer.CommandHandler
{
    public class BuildProtectedDllCommandV2Handler : ICommandHandler<BuildProtectedDllCommandV2>
    {
        private readonly IWebReferenceProvider _provider;

        public BuildProtectedDllCommandV2Handler(IWebReferenceProvider provider)
        {
            _provider = provider;
        }

        public bool Handle(BuildProtectedDllCommandV2 command)
        {
            var arg = new DataImpl.BuildArguments(DataImpl.BuildArguments.Type.Release, DataImpl.BuildArguments.Platform.Win32);
            // GetService is called again on every Handle, and Serialize receives false as its
            // second argument.
            return _provider.GetService().BuildProtectedDllV2(DatatypeExtensions.DatatypeSerializer.Serialize(command, false));
        }
    }
}
