using CommandPattern;
using CommandPattern.Commands;

namespace ManagerUI.Common.Command
{
    /// <summary>
    /// TargetFolder is where the downloaded service executable goes.
    /// </summary>
    public class DownloadServiceExecutableCommand : AnonymousWebServiceCommand
    {
        public string TargetFolder
        {
            get; set;
        }
    }
}
