using System;
using System.Diagnostics;
using System.IO;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Command;

namespace ManagerUI.DomainLayer.CommandHandler
{
    /// <summary>
    /// Installs the licence manager's system service from the executable the command names (the
    /// installer has already put it in place): on Windows it registers the executable with the
    /// service control manager (sc.exe create, start auto); elsewhere there is no service control
    /// manager, and the service (the stand-in on Mono) finds it through the executable's path
    /// setting. Either way the service is looked up again, and the result says whether it is
    /// installed now. A name the command leaves empty is the service's own.
    /// </summary>
    public class InstallSystemServiceCommandHandler : ICommandHandler<InstallSystemServiceCommand>
    {
        private readonly ISystemService _service;

        public InstallSystemServiceCommandHandler(ISystemService service)
        {
            if (service == null) throw new ArgumentNullException("service");
            _service = service;
        }

        public bool Handle(InstallSystemServiceCommand command)
        {
            var info = command.ServiceInfo;
            if (info == null || info.Executable == null || string.IsNullOrEmpty(info.Executable.Path))
                throw new ArgumentException("The service executable is not given.", "command");
            if (!File.Exists(info.Executable.Path))
                return false;

            var name = string.IsNullOrEmpty(info.Name) ? _service.Name : info.Name;
            if (ServiceControlProgram.IsAvailable)
            {
                var created = ServiceControlProgram.Run("create", Quote(name),
                    "binPath=", Quote("\\\"" + info.Executable.Path + "\\\""), "start=", "auto", "DisplayName=", Quote(name));
                if (!created.Success) return false;
                if (!string.IsNullOrEmpty(info.Discription))
                    ServiceControlProgram.Run("description", Quote(name), Quote(info.Discription));
            }

            return _service.Connect();
        }

        private static string Quote(string value)
        {
            return "\"" + value + "\"";
        }
    }

    /// <summary>
    /// Windows' service control program (sc.exe); its output goes to the console of the start
    /// mode that installs or removes the service.
    /// </summary>
    internal static class ServiceControlProgram
    {
        public static bool IsAvailable
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        public static InstallSystemServiceQueryResult Run(params string[] arguments)
        {
            var result = new InstallSystemServiceQueryResult();
            try
            {
                var start = new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, "sc.exe"), string.Join(" ", arguments))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(start))
                {
                    result.StdOutput = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    result.Success = process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                result.StdOutput = ex.Message;
            }

            if (!result.Success) Console.WriteLine(result.StdOutput);
            return result;
        }
    }
}
