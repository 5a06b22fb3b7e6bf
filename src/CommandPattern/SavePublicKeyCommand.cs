/*
 * Defines a serializable command with no data beyond the Command base.
 */
namespace CommandPattern
{
    using System.Runtime.Serialization;
    
    [DataContract(Name="CommandPattern.SavePublicKeyCommand")]
    public class SavePublicKeyCommand : Command
    {
    }	
}
