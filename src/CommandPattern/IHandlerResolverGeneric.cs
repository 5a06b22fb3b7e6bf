using System;

namespace CommandPattern
{
    /// <summary>
    /// Defines handler resolver by type.
    /// </summary>
    /// <typeparam name="TKey">The type of key identifying handler.</typeparam>
    public interface IHandlerResolverGeneric<TKey>
    {
        /// <summary>
        /// Determines whether the handler collection contains the specified type.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        ///   <c>true</c> if the specified type contains key; otherwise, <c>false</c>.
        /// </returns>
        bool ContainsKey(TKey key);

        /// <summary>
        /// Stores a factory delegate under the key; GetInstance returns an object for that key and
        /// is documented to throw ApplicationException when none is registered.
        /// </summary>
        void Register(TKey type, Func<object> action);

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        /// <exception cref="ApplicationException">Failed to resolve handler type</exception>
        object GetInstance(TKey type);
    }
}
