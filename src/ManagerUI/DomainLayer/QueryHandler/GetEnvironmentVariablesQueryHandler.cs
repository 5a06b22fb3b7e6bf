/*
 * Collects facts about the current user and machine. User, machine and domain names and the OS
 * version come from System.Environment. The IP address is the first IPv4 address that DNS returns
 * for the local host name.
 */
using System;
using System.Net;
using System.Net.Sockets;
using CommandPattern;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetEnvironmentVariablesQueryHandler : IQueryHandler<GetEnvironmentVariablesQuery, EnvironmentVariables>
    {
        /// <summary>
        /// http://stackoverflow.com/questions/12546701/get-current-local-ip-address-programmatically
        /// </summary>        
        public EnvironmentVariables Handle(GetEnvironmentVariablesQuery req)
        {
            return new EnvironmentVariables
            { 
                UserName = Environment.UserName,
                MachineName = Environment.MachineName,
                UserDomainName = Environment.UserDomainName,
                OSVersion = Environment.OSVersion.ToString(),
                IPAddress = GetLocalIPAddress(),
            };
        }

        private static String GetLocalIPAddress()
        {
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    return ip.ToString();
            }

            // If DNS returns no IPv4 address, the whole query fails here instead of returning the
            // other values.
            throw new Exception("Local IP Address Not Found!");
  }
    }

}
