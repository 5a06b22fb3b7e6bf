using System;

namespace CommandPattern
{
    /// <summary>
    /// Resolves handlers by their closed handler type.
    /// </summary>
    public interface IHandlerResolver : IHandlerResolverGeneric<Type>
    {
    }
}
