/*
 * Abstract base for dongle-state-changing commands: a DongleStateChangingRequest with a Boolean
 * result that also implements ICommand.
 */
using System;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
  [DataContract(Namespace = "CommandPattern.Commands")]
  public abstract class DongleStateChangingCommand : DongleStateChangingRequest<Boolean>, ICommand
  {
    protected DongleStateChangingCommand()
    {
    }
  } // DongleStateChangingCommand
} // CommandPattern.Commands
