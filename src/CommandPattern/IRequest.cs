using System;

namespace CommandPattern
{
    /// <summary>
    /// Представляет запрос на сервер.
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    public interface IRequest<TResult>
    {
        /// <summary>
        /// Gets id of request.
        /// </summary>
        Guid Id { get; }
    }
}
