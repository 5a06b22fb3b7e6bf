/*
 * Abstract base for web-service commands: a WebServiceRequest with a Boolean result that also
 * implements ICommand.
 */
using System;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
  [DataContract(Namespace="CommandPattern.Commands")]
  public abstract class WebServiceCommand : WebServiceRequest<Boolean>, ICommand
  {
    protected WebServiceCommand()
    {
    }
  } // WebServiceCommand
}
