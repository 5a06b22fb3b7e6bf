/*
 * Runs commands and queries by asking a Simple Injector container for the matching handler at run
 * time, so callers only pass the request object.
 */
using CommandPattern;
using SimpleInjector;

namespace ManagerUI
{
  public class SimpleInjectorCommandProcessor : ICommandProcessor
  {
    private readonly Container _container;

    public SimpleInjectorCommandProcessor(Container container)
    {
      _container = container;
    }

    public bool Process(ICommand command)
    {
      // GetType gives the concrete command class, so a SetLocaleCommand closes the type to
      // ICommandHandler<SetLocaleCommand>.
      var handlerType = typeof(CommandPattern.ICommandHandler<>).MakeGenericType(command.GetType());
      dynamic handler = _container.GetInstance(handlerType);
      // The dynamic cast binds Handle at run time to the concrete request type, which the static
      // ICommand type cannot satisfy.
      return handler.Handle((dynamic)command);
    }
  }

  public class SimpleInjectorQueryProcessor : IQueryProcessor
  {
    private readonly Container _container;

    public SimpleInjectorQueryProcessor(Container container)
    {
      _container = container;
    }

    public TResult Process<TResult>(IQuery<TResult> query) where TResult : class
    {
      var handlerType = typeof(CommandPattern.IQueryHandler<,>).MakeGenericType(query.GetType(), typeof(TResult));
      dynamic handler = _container.GetInstance(handlerType);
      return handler.Handle((dynamic)query);
    }
  }
}
