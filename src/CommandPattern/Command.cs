/*
 * Base command with a bool result that adds a command id, free-form inner data and a client id;
 * the two concrete commands add nothing except their contract names.
 */
using System;
using System.Runtime.Serialization;

namespace CommandPattern
{
    [DataContract(Namespace="CommandPattern")]
    public abstract class Command : Request<bool>, ICommand
    {
        [DataMember]
        virtual public Guid CommandId { get; protected set;}

        [DataMember]
        virtual public string InnerData { get; set; }

        [DataMember]
        virtual public int ClientId { get; set; }
    }

    [DataContract(Name="CommandPattern.RegisterProductCommand")]
    public class RegisterProductCommand : Command
    {
       
    }

    [DataContract(Name="CommandPattern.BindProductCommand")]
    public class BindProductCommand : Command
    {
    }

}
