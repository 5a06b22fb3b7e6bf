/*
 * Serializable envelope for a query result: the base carries a warnings list, and the generic
 * subclass adds the returned value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CommandPattern.Queries
{
    [DataContract(Name="CommandPattern.Queries.QueryResult")]
    public class QueryResult
    {
        [DataMember] 
        public IList<Warning> Warnings { get; set; }
    }

    [DataContract(Name="CommandPattern.Queries.TQueryResult")]
    public class QueryResult<TResult> : QueryResult where TResult : class
    {
        /// <summary>
        /// TResult is limited to reference types, so Value is null when no result was set.
        /// </summary>
        [DataMember]
        public TResult Value { get; set; }
    }
}
