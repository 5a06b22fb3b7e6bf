using System;
using System.Runtime.Serialization;

namespace ManagerUI.DomainLayer.QueryHandler
{
    /// <summary>
    /// Contract and member names and order fix the serialized shape as OwnerInfo with Name, Guid,
    /// Email, Misc.
    /// </summary>
    [DataContract(Name = "OwnerInfo", Namespace = "")]
    public class PluginOwnerInfo
    {
        [DataMember(Name = "Name", Order = 0)]
        public String Name { get; set; }

        [DataMember(Name = "Guid", Order = 1)]
        public String Guid { get; set; }

        [DataMember(Name = "Email", Order = 2)]
        public String Email { get; set; }

        [DataMember(Name = "Misc", Order = 3)]
        public String Misc { get; set; }
    }
}
