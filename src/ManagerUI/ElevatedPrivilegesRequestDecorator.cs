using CommandPattern;
using ManagerUI.Common.Query;

namespace ManagerUI
{
  /// <summary>
  /// Request decorator for commands that need the owner's codeword: when the request carries no
  /// codeword hash, the owner is asked for the codeword. Without one the command is not sent.
  /// </summary>
  public class ElevatedPrivilegesRequestDecorator<TRequest> : CommandPattern.ICommandHandler<TRequest>
    where TRequest : ICommand, IElevatedPrivilegesRequest<bool>
  {
    private readonly CommandPattern.ICommandHandler<TRequest> _handler;
    private readonly CommandPattern.IQueryHandler<GetCodewordHashQuery, byte[]> _getCodeword;

    public ElevatedPrivilegesRequestDecorator(
      CommandPattern.ICommandHandler<TRequest> handler,
      CommandPattern.IQueryHandler<GetCodewordHashQuery, byte[]> getCodeword)
    {
      _handler = handler;
      _getCodeword = getCodeword;
    }

    public bool Handle(TRequest req)
    {
      if (req.CodewordHash == null)
      {
        req.CodewordHash = _getCodeword.Handle(new GetCodewordHashQuery());
        if (req.CodewordHash == null)
        {
          return false;
        }
      }
      return _handler.Handle(req);
    }
  }
}
