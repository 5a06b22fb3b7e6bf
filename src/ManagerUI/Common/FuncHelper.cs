/*
 * Runs a function and turns any exception into the result type's default value, null or zero,
 * after passing it to an optional handler. InvokeNoExcept lets a lambda be passed directly.
 */
using System;

namespace ManagerUI.Common
{
  public static class FuncHelper
  {
    public static TResult InvokeNoExcept<TResult>(Func<TResult> func, Action<Exception> exHandler = null)
    {
      return NoExcept(func, exHandler);
    }

    public static TResult NoExcept<TResult>(this Func<TResult> func, Action<Exception> exHandler = null)
    {
      try
      {
        return func();
      }
      catch (Exception ex)
      {
        if (exHandler != null)
        {
          exHandler(ex);
        }

        return default(TResult);
      }
    }
  }
}
