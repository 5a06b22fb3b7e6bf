namespace DataContracts
{
    /// <summary>
    /// Defines factory to create objects by specified key.
    /// </summary>
    /// <typeparam name="TKey">The type of the key.</typeparam>
    /// <typeparam name="TObject">The type of the object.</typeparam>
    public interface IFactory<TKey, TObject>
        where TObject : class
    {
        /// <summary>
        /// Creates instance of object.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Instance of object</returns>
        TObject CreateInstance(TKey key);


        /// <summary>
        /// Determines whether the factory contains the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        ///   <c>true</c> if the specified key is valid; otherwise, <c>false</c>.
        /// </returns>
        bool ContainsKey(TKey key);
    }


    /// <summary>
    /// Defines factory to create objects by specified key with agrument.
    /// </summary>
    /// <typeparam name="TKey">The type of the key.</typeparam>
    /// <typeparam name="TObject">The type of the object.</typeparam>
    /// <typeparam name="TArg">The type of the argument.</typeparam>
    public interface IFactory<TObject, TKey, TArg> where TObject : class
    {
        /// <summary>
        /// The type parameters here come in the order object, key, argument, which differs from the
        /// two-parameter form's key, object order; keep that order in implementations.
        /// </summary>
        TObject CreateInstance(TKey key, TArg arg);
    }
}
