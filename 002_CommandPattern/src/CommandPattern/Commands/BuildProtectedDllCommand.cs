/*
 * A serializable command that carries build arguments and an owner Guid. The V2 subclass adds no
 * members and differs only by its serialized contract name.
 */
using System;
using System.Runtime.Serialization;
using DataContracts;
using DataImpl;

namespace CommandPattern.Commands
{
    [DataContract(Name = "CommandPattern.Commands.BuildProtectedDllCommand")]
    public class BuildProtectedDllCommand : WebServiceCommand
    {
        [DataMember]
        public BuildArguments BuildArguments { get; set; }

        [DataMember]
        public Guid OwnerId { get; set; }
    }

    [DataContract(Name = "CommandPattern.Commands.BuildProtectedDllCommandV2")]
    public class BuildProtectedDllCommandV2 : BuildProtectedDllCommand { }
}
