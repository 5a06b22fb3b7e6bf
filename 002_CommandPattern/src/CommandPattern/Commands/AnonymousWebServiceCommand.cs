/*
 * Base for anonymous web service commands: bool-result requests whose owner credentials are
 * optional.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
    [DataContract(Namespace = "CommandPattern.Commands")]
    public abstract class AnonymousWebServiceCommand : AnonymousWebServiceRequest<bool>, ICommand
    {
    }
}
