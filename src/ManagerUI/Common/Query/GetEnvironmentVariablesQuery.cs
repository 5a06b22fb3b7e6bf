/*
 * Query for a snapshot of user, machine, domain, OS and IP details, carried as plain strings.
 */
using CommandPattern;

namespace ManagerUI.Common.Query
{
    public class EnvironmentVariables
    {
        public string UserName { get; set; }
        public string MachineName { get; set; }
        public string UserDomainName { get; set; }
        public string OSVersion { get; set; }
        public string IPAddress { get; set; }

        public override string ToString()
        {
            return string.Format("{0} | {1} | {2}", UserName, MachineName, IPAddress);
        }
    }

    public class GetEnvironmentVariablesQuery : Query<EnvironmentVariables>
    {
    }
}
