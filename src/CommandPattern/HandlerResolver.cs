/*
 * A registry of factory delegates keyed by type. GetInstance runs the registered delegate on each
 * call, so whether instances are shared depends on that delegate.
 */
using System;
using System.Collections.Generic;

namespace CommandPattern {

    public class HandlerResolverGeneric<TKey> : IHandlerResolverGeneric<TKey> {
        private readonly Dictionary<TKey, Func<object>> registrar = new Dictionary<TKey, Func<object>>();

        public object GetInstance(TKey type) {
            // An unregistered type throws KeyNotFoundException.
            return registrar[type]();
        }

        public bool ContainsKey(TKey key) {
            return registrar.ContainsKey(key);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each type can be registered only once.
        /// </summary>
        public void Register(TKey type, Func<object> action) {
            registrar.Add(type, action);
        }
    }

    public class HandlerResolver : HandlerResolverGeneric<Type>, IHandlerResolver {
    }
}
