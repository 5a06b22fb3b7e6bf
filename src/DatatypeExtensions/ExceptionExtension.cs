/*
 * Follows InnerException links to the deepest exception; one with no inner exception returns
 * itself.
 */
using System;

namespace DatatypeExtensions
{
    public static class ExceptionExtension
    {
        public static Exception GetInnermostException(this Exception ex)
        {
            while (ex.InnerException != null)
                ex = ex.InnerException;
            return ex;
        }
       
    }
}
