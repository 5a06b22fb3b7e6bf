/*
 * Abstract base for anonymous web-service commands: each is an AnonymousWebServiceRequest with a
 * Boolean result and also implements ICommand.
 */
using System;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
  [DataContract(Namespace="CommandPattern.Commands")]
  public abstract class AnonymousWebServiceCommand : AnonymousWebServiceRequest<Boolean>, ICommand
  {
    protected AnonymousWebServiceCommand()
    {
    }
  } // AnonymousWebServiceCommand                                                        
}
