/*
 * Maps exception type names to builders that create an exception from a message. CreateInstance
 * looks up the name and invokes its builder.
 */
using System;
using System.Collections.Generic;
using DataContracts;

namespace CommandPattern {
    public class DatabaseConnectionException : ApplicationException {
        
        public DatabaseConnectionException(string msg)
            : base(msg) {
        }
    }

    /// <summary>
    /// Being a Dictionary itself, it can be passed wherever a name-to-builder map is expected, as
    /// the default SOAP converter does.
    /// </summary>
    public class ExceptionFactory : Dictionary<string, Func<string, Exception>>, IFactory<Exception, string, string> {
        public ExceptionFactory() {
            Add("DatabaseConnectionException", message => new DatabaseConnectionException(message));
            Add("ApplicationException", message => new ApplicationException(message));
            Add("ArgumentException", message => new ArgumentException(message));
            // Passes a null parameter name, so the text goes to Message rather than ParamName.
            Add("ArgumentNullException", message => new ArgumentNullException(null, message));
            Add("TimeoutException", message => new TimeoutException(message));
            Add("Exception", message => new Exception(message));
        }

        /// <summary>
        /// An unknown key throws KeyNotFoundException from the indexer.
        /// </summary>
        public Exception CreateInstance(string key, string arg) {
            return this[key](arg);
        }
    }
}
