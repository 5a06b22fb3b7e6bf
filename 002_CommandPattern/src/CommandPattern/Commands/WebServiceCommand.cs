/*
 * Base for commands that need the full web service request fields and return bool.
 */
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
    [DataContract(Namespace = "CommandPattern.Commands")]
    public abstract class WebServiceCommand : WebServiceRequest<bool>, ICommand
    {
    }
}
