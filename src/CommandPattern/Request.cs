/*
 * Root of all requests, giving each new instance a unique id.
 */
using System;
using System.Runtime.Serialization;

namespace CommandPattern
{
    [DataContract(Namespace="CommandPattern")]
    public abstract class Request<TResult> : IRequest<TResult>
    {
        [DataMember]
        virtual public Guid Id { get; protected set; }

        protected Request()
        {
            // Each construction gets a new Guid; on deserialization the sent Id is read from the
            // stream.
            Id = Guid.NewGuid();
        }
    }
}
