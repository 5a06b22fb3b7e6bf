/*
 * Wraps a product code into a CreateLicenceCommand and returns the handler's bool result, so
 * callers need not build the command themselves.
 */
using CommandPattern;
using CommandPattern.Commands;

namespace ManagerUI.Common.Query
{
    public static class CommandHandlerExt
    {
        public static bool Handle(this ICommandHandler<CreateLicenceCommand> handler, string productCode)
        {
            return handler.Handle(new CreateLicenceCommand
            {
                ProductCode = productCode
            });
        }
    }
}
