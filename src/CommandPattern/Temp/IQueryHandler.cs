namespace CommandPattern.Temp
{
    /// <summary>
    /// Internal counterpart of IRequestHandler, constrained to IQueryObject instead of IRequest.
    /// </summary>
    internal interface IQueryHandler<TArgument, TResult> 
        where TArgument : IQueryObject<TResult>
    {
        /// <summary>
        /// Processes specified argument.
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>The result of a query</returns>
        TResult Handle(TArgument arg);
    }
}
