/*
 * Wraps command and query handlers so that a helper sets properties on each request before the
 * wrapped handler receives it. Each decorator keeps the handler it wraps and a helper that it
 * builds once in its constructor from injected query handlers. Handle calls the helper first, then
 * delegates and returns the inner result unchanged. The anonymous decorators give the helper only
 * the machine-id query, while the web service and dongle decorators also give it the
 * owner-credentials and session queries. Query decorators pass TResult to the helper, and command
 * decorators pass bool.
 */
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using ManagerUI.DomainLayer;

namespace ManagerUI
{
  /// <summary>
  /// Request decorator for queries to and responses from machines.
  /// </summary>
  public class AnonymousRequestDecorator<TRequest, TResult> : CommandPattern.IQueryHandler<TRequest, TResult>
    where TRequest : CommandPattern.Queries.AnonymousWebServiceQuery<TResult>
    where TResult : class
  {
    /// <summary>
    /// The next handler in the chain, whose result Handle passes back as is.
    /// </summary>
    private readonly CommandPattern.IQueryHandler<TRequest, TResult> _handler;
    private readonly IRequestArgumentHelper _helper;

    public AnonymousRequestDecorator(
      CommandPattern.IQueryHandler<TRequest, TResult> handler,
      CommandPattern.IQueryHandler<GetMachineIdQuery, DataContracts.IMachineId> getMachine
    )
    {
      _handler = handler;
      // The helper is created here rather than injected, and it receives only the machine-id query
      // handler.
      _helper = new AnonymousWebServiceRequestHelper(getMachine);
    }

    public TResult Handle(TRequest req)
    {
      // This runs before delegation so the inner handler sees the request with its properties
      // already set.
      _helper.SetNecessaryProperties<TResult>(req);
      return _handler.Handle(req);
    }
  }

  /// <summary>
  /// Request decorator for machine -> machine commands.
  /// </summary>
  public class AnonymousRequestDecorator<TRequest> : CommandPattern.ICommandHandler<TRequest>
    where TRequest : CommandPattern.Commands.AnonymousWebServiceCommand
  {
    private readonly CommandPattern.ICommandHandler<TRequest> _handler;
    private readonly IRequestArgumentHelper _helper;

    /// <summary>
    /// This takes the same dependencies as the query variant above, but it wraps a command handler
    /// instead.
    /// </summary>
    public AnonymousRequestDecorator(
      CommandPattern.ICommandHandler<TRequest> handler,
      CommandPattern.IQueryHandler<GetMachineIdQuery, DataContracts.IMachineId> getMachine
    )
    {
      _handler = handler;
      _helper = new AnonymousWebServiceRequestHelper(getMachine);
    }

    public bool Handle(TRequest req)
    {
      // Commands are requests with a Boolean result, so bool is their type argument.
      _helper.SetNecessaryProperties<bool>(req);
      // The inner handler's bool result is returned unchanged.
      return _handler.Handle(req);
    }
  }

  /// <summary>
  /// Request decorator for queries.
  /// </summary>
  public class WebServiceRequestDecorator<TRequest, TResult> : CommandPattern.IQueryHandler<TRequest, TResult>
    where TRequest : CommandPattern.Queries.WebServiceQuery<TResult>
    where TResult : class
  {
    private readonly CommandPattern.IQueryHandler<TRequest, TResult> _handler;
    private readonly IRequestArgumentHelper _helper;

    /// <summary>
    /// Simple Injector supplies all four handlers; the last three are only used to build the
    /// helper.
    /// </summary>
    public WebServiceRequestDecorator(
      CommandPattern.IQueryHandler<TRequest, TResult> handler,
      CommandPattern.IQueryHandler<GetOwnerCredentialsQuery, DataContracts.IOwnerCredentials> getOwner,
      CommandPattern.IQueryHandler<GetMachineIdQuery, DataContracts.IMachineId> getMachine,
      CommandPattern.IQueryHandler<CommandPattern.Queries.AuthenticateSessionQuery, DataContracts.UserSession> getSession
    )
    {
      _handler = handler;
      // The helper gets the owner, machine and session query handlers in that order, matching the
      // command and dongle decorators.
      _helper = new WebServiceRequestHelper(getOwner, getMachine, getSession);
    }

    public TResult Handle(TRequest req)
    {
      // Properties must be set before the inner query handler runs, or it would see the request
      // without them.
      _helper.SetNecessaryProperties<TResult>(req);
      return _handler.Handle(req);
    }
  }

  /// <summary>
  /// Request decorator for commands.
  /// </summary>
  public class WebServiceRequestDecorator<TRequest> : CommandPattern.ICommandHandler<TRequest>
    where TRequest : CommandPattern.Commands.WebServiceCommand
  {
    private readonly CommandPattern.ICommandHandler<TRequest> _handler;
    private readonly IRequestArgumentHelper _helper;

    public WebServiceRequestDecorator(
      CommandPattern.ICommandHandler<TRequest> handler,
      CommandPattern.IQueryHandler<GetOwnerCredentialsQuery, DataContracts.IOwnerCredentials> getOwner,
      CommandPattern.IQueryHandler<GetMachineIdQuery, DataContracts.IMachineId> getMachine,
      CommandPattern.IQueryHandler<CommandPattern.Queries.AuthenticateSessionQuery, DataContracts.UserSession> getSession
    )
    {
      _handler = handler;
      // The command decorator builds the same helper type as the query decorator, so both request
      // kinds are prepared alike.
      _helper = new WebServiceRequestHelper(getOwner, getMachine, getSession);
    }

    public bool Handle(TRequest req)
    {
      // bool is the type argument here because command handlers return bool.
      _helper.SetNecessaryProperties<bool>(req);
      return _handler.Handle(req);
    }
  }

  /// <summary>
  /// Request decorator for dongle changing commands
  /// </summary>
  public class DongleStateCommandHandlerDecorator<T> : CommandPattern.ICommandHandler<T>
    where T : CommandPattern.Commands.DongleStateChangingCommand
  {
    private readonly CommandPattern.ICommandHandler<T> _handler;
    private readonly IRequestArgumentHelper _helper;

    /// <summary>
    /// Its constructor matches the web service command decorator, so the container can build it
    /// with the same registrations.
    /// </summary>
    public DongleStateCommandHandlerDecorator(
      CommandPattern.ICommandHandler<T> handler,
      CommandPattern.IQueryHandler<GetOwnerCredentialsQuery, DataContracts.IOwnerCredentials> getOwner,
      CommandPattern.IQueryHandler<GetMachineIdQuery, DataContracts.IMachineId> getMachine,
      CommandPattern.IQueryHandler<CommandPattern.Queries.AuthenticateSessionQuery, DataContracts.UserSession> getSession
    )
    {
      _handler = handler;
      // This reuses WebServiceRequestHelper rather than a separate dongle helper.
      _helper = new WebServiceRequestHelper(getOwner, getMachine, getSession);
    }

    public bool Handle(T req)
    {
      // The helper is called before the dongle command reaches the wrapped handler.
      _helper.SetNecessaryProperties<bool>(req);
      return _handler.Handle(req);
    }
  }
}
