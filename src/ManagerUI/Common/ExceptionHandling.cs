/*
 * Joins an exception's message with those of its inner exceptions, one per line, skipping any
 * inner message already contained in the text built so far.
 */
using System;
using System.Windows.Forms;

namespace ManagerUI.Common
{
  public static class ExceptionHandling
  {
    public static string GetCompositeMessage(
      this System.Exception ex)
    {
      var mess = ex.Message;

      for (var inner = ex.InnerException;
        inner != null; inner = inner.InnerException)
      {
        if (!mess.Contains(inner.Message))
        {
          mess += "\n" + inner.Message;
        }
      }

      return mess;
    }
  }
}
