// Stand-in for Windows service control (ServiceController, the registry's ImagePath), written for ManagerUI:
// Mono has neither, so on Mono the program's ISystemService is this class, compiled into the program
// (ManagerUI.csproj: <Compile Include="../stubs/SystemService/*.cs" />). It "controls" the licence-manager
// stand-in (stubs/LicenceManager) as the service:
//   installed  = its executable exists: the program's LicenceManagerPath setting (which the installer writes),
//                else the environment variable LICENCE_MANAGER_EXE;
//   Start      = mono <executable> --state <state> --pipe <LicenceManagerPipeName> --url http://127.0.0.1:<port>/ --context <program folder>/context.json
//                (the port of settings.json's mgrurl; the state file is LICENCE_MANAGER_STATE, else state.json
//                beside the executable; its output goes to <service>.log beside the executable);
//   Stop       = kill that process;
//   IsRunning  = from its own record: <service>.pid beside the executable names a live process of that executable,
//                so separate runs of the program (the window, the start modes) see the same service.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ManagerUI.Common;

namespace SystemServiceStandIn
{
    public class LicenceManagerService : ISystemService
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        private readonly IExecutableProperties _executable;
        private readonly string _pipeName;
        private readonly object _lock = new object();

        public LicenceManagerService(string name, IExecutableProperties executable, string pipeName)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("name");
            if (executable == null) throw new ArgumentNullException("executable");
            if (string.IsNullOrEmpty(pipeName)) throw new ArgumentException("pipeName");
            Name = name;
            _executable = executable;
            _pipeName = pipeName;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The executable's full path (the service's image path), empty when none is known.
        /// </summary>
        public string Path
        {
            get
            {
                var path = _executable.Path;
                if (string.IsNullOrEmpty(path)) path = Environment.GetEnvironmentVariable("LICENCE_MANAGER_EXE");
                return string.IsNullOrEmpty(path) ? string.Empty : System.IO.Path.GetFullPath(path);
            }
        }

        /// <summary>
        /// The folder of the executable: the service's files, its pid and log.
        /// </summary>
        public string Folder
        {
            get { return IsInstalled ? System.IO.Path.GetDirectoryName(Path) : string.Empty; }
        }

        public string StateFile
        {
            get
            {
                var state = Environment.GetEnvironmentVariable("LICENCE_MANAGER_STATE");
                return string.IsNullOrEmpty(state) ? System.IO.Path.Combine(Folder, "state.json") : System.IO.Path.GetFullPath(state);
            }
        }

        public bool IsInstalled
        {
            get
            {
                var path = Path;
                return path.Length > 0 && File.Exists(path);
            }
        }

        public bool IsRunning
        {
            get { return RunningProcessId() != null; }
        }

        public bool Connect()
        {
            return IsInstalled;
        }

        public bool Start()
        {
            lock (_lock)
            {
                RequireInstalled();
                if (IsRunning) return true;
                if (!File.Exists(StateFile)) throw new ApplicationException("The licence manager's state file is missing: " + StateFile);

                var log = LogFile();
                File.WriteAllText(log, string.Empty);
                // sh execs mono, so the process started is mono itself; its streams go to the log, not to the
                // streams of this program, which may end long before the service.
                var start = new ProcessStartInfo("/bin/sh", "-c " +
                    Quote("exec mono \"$0\" --state \"$1\" --pipe \"$2\" --url \"$3\" --context \"$5\" </dev/null >>\"$4\" 2>&1") + " " +
                    string.Join(" ", new[] { Path, StateFile, _pipeName, Url(), log, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "context.json") }.Select(Quote)))
                {
                    UseShellExecute = false
                };
                var process = Process.Start(start);
                File.WriteAllText(PidFile(), process.Id.ToString());

                var until = DateTime.Now + Timeout;
                while (DateTime.Now < until)
                {
                    if (process.HasExited)
                    {
                        File.Delete(PidFile());
                        throw new ApplicationException("The licence manager did not start: " + File.ReadAllText(log).Trim());
                    }
                    if (File.ReadAllText(log).Contains("listening")) return true;
                    Thread.Sleep(50);
                }

                Kill(process.Id);
                File.Delete(PidFile());
                return false;
            }
        }

        public bool Stop()
        {
            lock (_lock)
            {
                RequireInstalled();
                var pid = RunningProcessId();
                if (pid != null && !Kill(pid.Value)) return false;
                File.Delete(PidFile());
                return true;
            }
        }

        public bool Restart()
        {
            return Stop() && Start();
        }

        private void RequireInstalled()
        {
            if (!IsInstalled) throw new ApplicationException("Service is not installed.");
        }

        private string PidFile()
        {
            return System.IO.Path.Combine(Folder, Name + ".pid");
        }

        private string LogFile()
        {
            return System.IO.Path.Combine(Folder, Name + ".log");
        }

        /// <summary>
        /// The licence manager's REST address for this program (settings.json's mgrurl), bound on loopback.
        /// </summary>
        private static string Url()
        {
            var port = new Uri(new SettingsFile().load().mgrurl).Port;
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// The recorded process, if it is alive and still runs the executable (a pid may be reused).
        /// </summary>
        private int? RunningProcessId()
        {
            if (!IsInstalled) return null;
            int pid;
            var pidFile = PidFile();
            if (!File.Exists(pidFile) || !int.TryParse(File.ReadAllText(pidFile).Trim(), out pid)) return null;
            return IsAlive(pid, Path) ? pid : (int?)null;
        }

        private static bool IsAlive(int pid, string executable)
        {
            var cmdline = "/proc/" + pid + "/cmdline";
            if (Directory.Exists("/proc"))
            {
                // A process that has ended but is not yet reaped still has /proc/<pid>, with an empty cmdline.
                try { return File.Exists(cmdline) && File.ReadAllText(cmdline).Contains(executable); }
                catch (IOException) { return false; }
            }
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }

        private bool Kill(int pid)
        {
            try { Process.GetProcessById(pid).Kill(); }
            catch (ArgumentException) { }
            catch (InvalidOperationException) { }

            var until = DateTime.Now + Timeout;
            while (IsAlive(pid, Path))
            {
                if (DateTime.Now > until) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        private static string Quote(string value)
        {
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
