using System;
using System.Linq;
using ManagerUI.Common.Query;
using CommandPattern;
using System.Net.NetworkInformation;
using DataContracts;
using DataImpl;


namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetStationInfoQueryHandler : IQueryHandler<GetStationInfoQuery, IStationInfo>
    {
         /// <summary>
         /// Describes this machine: its name, user, OS, processors, and the MAC and IP addresses of
         /// each working network interface.
         /// </summary>
         public IStationInfo Handle(GetStationInfoQuery query)
        {
            var info = new StationInfo();
            info.Params.Add(new Parameter { Tag = "MachineName", String = Environment.MachineName });
            info.Params.Add(new Parameter { Tag = "UserName", String = Environment.UserDomainName + "\\" + Environment.UserName });
            info.Params.Add(new Parameter { Tag = "OSVersion", String = Environment.OSVersion.VersionString, Value = Environment.Is64BitOperatingSystem ? 64UL : 32UL });
            info.Params.Add(new Parameter { Tag = "ProcessorCount", Value = (ulong)Environment.ProcessorCount });
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces()
                         .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                var mac = nic.GetPhysicalAddress();
                info.Params.Add(new Parameter { Tag = "MacAddress", String = mac.ToString(), Value = mac.GetAddressBytes().Aggregate(0UL, (v, b) => v << 8 | b) });
                foreach (var address in nic.GetIPProperties().UnicastAddresses)
                {
                    info.Params.Add(new Parameter { Tag = "IPAddress", String = address.Address.ToString() });
                }
            }
            return info;
        }
    }
}
