/*
 * Base for query handlers that hold a NamedPipeSyncClient and turn its text replies into objects
 * through Process; each subclass supplies Handle.
 */
using System;

using CommandPattern;
using DatatypeExtensions;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public abstract class NamedPipeQueryHandler<TQuery, TResult> : IQueryHandler<TQuery, TResult> 
        where TQuery : IQuery<TResult> where TResult : class
    {
        protected readonly NamedPipeSyncClient  _pipe;
        public abstract TResult Handle(TQuery query);

        public NamedPipeQueryHandler(NamedPipeSyncClient pipe)
        {
            if (pipe == null) throw new ArgumentNullException("pipe");
            _pipe = pipe;
        }

        /// <summary>
        /// A DatatypeSerializerException yields default(TOutput), which is null for reference
        /// types. Any other exception is rethrown as ApplicationException carrying only the
        /// message, so the original type and stack are lost.
        /// </summary>
        protected static TOutput Process<TOutput>(string input, bool use_xml_serializer = false) 
        {   
            try
            {
                return DatatypeSerializer.Deserialize<TOutput>(input, use_xml_serializer);
            }
            catch (DatatypeSerializerException ex)
            {
                var msg = ex.GetInnermostException().Message;
                return default(TOutput);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
    }
}
