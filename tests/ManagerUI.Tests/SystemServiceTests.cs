using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ManagerUI.Common;
using ManagerUI.PresentationLayer.Options;
using Xunit;

namespace ManagerUI.Tests
{
    /// <summary>
    /// The licence manager's system service on Mono: the stand-in of stubs/SystemService controls the
    /// licence-manager stand-in installed in a folder of its own (LICENCE_MANAGER_EXE), from the settings
    /// dialog and from the console start modes, which run as their own processes with no console input.
    /// </summary>
    public class SystemServiceTests
    {
        private const string State =
            "{\"keys\":[" +
            "{\"number\":\"10012\",\"type\":\"LFX\",\"created\":\"2026-01-15\",\"updated\":\"2026-11-01\",\"expires\":\"2099-12-31\",\"until\":\"2099-12-31\",\"status_code\":\"0\",\"status_message\":\"\",\"features\":[]}," +
            "{\"number\":\"20345\",\"type\":\"LF3\",\"created\":\"2025-06-01\",\"updated\":\"2026-06-01\",\"expires\":\"2099-12-31\",\"until\":\"2099-12-31\",\"status_code\":\"0\",\"status_message\":\"\",\"features\":[]}]," +
            "\"features\":[],\"path\":\"{path}\",\"ext\":\"{ext}\"}";

        [Fact]
        public void TheSettingsDialogStartsAndStopsTheServiceAndItsButtonsFollow()
        {
            using (var service = new ServiceFolder())
            {
                var settingsJson = Path.Combine(LicenceManagerStandIn.ProgramFolder, "settings.json");
                File.WriteAllText(settingsJson, "{\"mgrurl\":\"http://127.0.0.1:" + FreePort() + "\"}");
                Environment.SetEnvironmentVariable("LICENCE_MANAGER_EXE", service.Executable);
                try
                {
                    var container = Program.Bootstrap();
                    var svc = container.GetInstance<ISystemService>();
                    Assert.True(svc.IsInstalled);
                    Assert.False(svc.IsRunning);

                    var seen = new List<string>();
                    using (new MessageBoxCloser())
                    using (var window = Program.CreateMainWindow(container))
                    {
                        window.Show();
                        using (new ModalAnswerer(f => f is MenuDialog, f =>
                        {
                            var start = (Button)f.Controls.Find("WebServiceButtonStart", true)[0];
                            var stop = (Button)f.Controls.Find("WebServiceButtonStop", true)[0];
                            seen.Add(string.Format("{0} {1} {2}", svc.IsRunning, start.Enabled, stop.Enabled));
                            start.PerformClick();
                            seen.Add(string.Format("{0} {1} {2}", svc.IsRunning, start.Enabled, stop.Enabled));
                            var pipe = container.GetInstance<INamedPipeClient>();
                            seen.Add(pipe.PassCommand("/refresh") ? pipe.PopCommandResult("/refresh") : "no pipe");
                            stop.PerformClick();
                            seen.Add(string.Format("{0} {1} {2}", svc.IsRunning, start.Enabled, stop.Enabled));
                            ((Button)f.Controls.Find("cancelButton", true)[0]).PerformClick();
                        }))
                        {
                            Ui.Field<ToolStripMenuItem>(window, "Tools_Settings").PerformClick();
                        }
                    }

                    Assert.Equal(4, seen.Count);
                    Assert.Equal("False True False", seen[0]);
                    Assert.Equal("True False True", seen[1]);
                    Assert.Contains("key 10012", seen[2]);
                    Assert.Equal("False True False", seen[3]);
                    Assert.False(File.Exists(Path.Combine(service.Folder, "LicenceManager.pid")));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("LICENCE_MANAGER_EXE", null);
                    File.Delete(settingsJson);
                    File.Delete(Path.Combine(LicenceManagerStandIn.ProgramFolder, "context.json"));
                }
            }
        }

        [Fact]
        public void TheUpdaterSavesTheServersNewerFilesIntoTheServiceFolder()
        {
            using (var service = new ServiceFolder())
            using (var server = new BinariesServer())
            using (var program = new ProgramCopy(server.Url))
            {
                File.Copy(service.Executable, Path.Combine(server.Binaries, "LicenceManager.exe"));
                File.WriteAllText(Path.Combine(server.Binaries, "Extension.dll"), "extension v2");
                File.WriteAllText(Path.Combine(server.Binaries, "versions.txt"), "LicenceManager.exe=9.0.0\nExtension.dll=2.0.0\n");
                File.WriteAllText(Path.Combine(service.Folder, "Extension.dll"), "extension v1");

                var run = program.Run("/update", service);

                Assert.Equal(0, run.ExitCode);
                Assert.Contains(">> Update completed succesfully", run.Output);
                Assert.Equal("extension v2", File.ReadAllText(Path.Combine(service.Folder, "Extension.dll")));
                Assert.Equal("extension v1", File.ReadAllText(Path.Combine(service.Folder, "Extension.dll.old")));
                Assert.True(File.Exists(Path.Combine(service.Folder, "LicenceManager.exe.old")));
                Assert.Contains("GetCommonBinaries\tok", File.ReadAllText(Path.Combine(server.State, "requests.log")));
                Assert.True(service.IsRunning);
            }
        }

        [Fact]
        public void TheUpdaterReportsAFileItCouldNotSave()
        {
            using (var service = new ServiceFolder())
            using (var server = new BinariesServer())
            using (var program = new ProgramCopy(server.Url))
            {
                File.WriteAllText(Path.Combine(server.Binaries, "Extension.dll"), "extension v2");
                File.WriteAllText(Path.Combine(server.Binaries, "versions.txt"), "Extension.dll=2.0.0\n");
                Directory.CreateDirectory(Path.Combine(service.Folder, "Extension.dll"));

                var run = program.Run("/update", service);

                Assert.Equal(1, run.ExitCode);
                Assert.Contains(">> Unable to perform update", run.Output);
                Assert.Equal("extension v2", File.ReadAllText(Path.Combine(service.Folder, "Extension.dll.pending")));
            }
        }

        [Fact]
        public void TheUpdaterSaysEverythingIsUpToDateWhenTheServerHasNothingNewer()
        {
            using (var service = new ServiceFolder())
            using (var server = new BinariesServer())
            using (var program = new ProgramCopy(server.Url))
            {
                File.Copy(service.Executable, Path.Combine(server.Binaries, "LicenceManager.exe"));

                var run = program.Run("/update", service);

                Assert.Equal(0, run.ExitCode);
                Assert.Contains(">> Everything up to date", run.Output);
                Assert.False(File.Exists(Path.Combine(service.Folder, "LicenceManager.exe.old")));
            }
        }

        [Fact]
        public void TheCleanUpRemovesTheSoftwareKeysAndTheExtensionAndRestartsTheService()
        {
            using (var service = new ServiceFolder())
            using (var program = new ProgramCopy("http://127.0.0.1:1/Service1.asmx"))
            {
                Assert.Equal(0, program.Run("/start", service).ExitCode);

                var run = program.Run("/cleanup", service);

                Assert.Equal(0, run.ExitCode);
                Assert.Contains("Deleting licence 10012", run.Output);
                Assert.DoesNotContain("10012", File.ReadAllText(service.StateFile));
                Assert.Contains("20345", File.ReadAllText(service.StateFile));
                Assert.Equal(new[] { "keep.lsn" }, Directory.GetFiles(service.Licences).Select(Path.GetFileName));
                Assert.Equal(new[] { "keep.txt" }, Directory.GetFiles(service.Extensions).Select(Path.GetFileName));
                Assert.True(service.IsRunning);
            }
        }

        [Fact]
        public void TheCleanUpStartsTheServiceAgainWhenADeletionFails()
        {
            using (var service = new ServiceFolder())
            using (var program = new ProgramCopy("http://127.0.0.1:1/Service1.asmx"))
            {
                File.WriteAllText(service.StateFile, File.ReadAllText(service.StateFile).Replace("\"path\":\"" + service.Licences + "\"", "\"path\":\"\""));
                Assert.Equal(0, program.Run("/start", service).ExitCode);

                var run = program.Run("/cleanup", service);

                Assert.Contains("Rollback error", run.Output);
                Assert.True(service.IsRunning);
            }
        }

        [Fact]
        public void TheUninstallerStopsTheServiceAndDeletesItsFilesWhenTheAnswersSaySo()
        {
            using (var service = new ServiceFolder())
            using (var program = new ProgramCopy("http://127.0.0.1:1/Service1.asmx"))
            {
                File.WriteAllText(Path.Combine(service.Folder, "Extension.dll"), "");
                File.WriteAllText(Path.Combine(service.Folder, "Extension.dll.old"), "");
                Assert.Equal(0, program.Run("/start", service).ExitCode);

                // No input: nothing is confirmed, nothing is removed, and the code's -1 is the exit code.
                var declined = program.Run("/uninstall", service);
                Assert.Equal(255, declined.ExitCode);
                Assert.Contains("Terminating the application.", declined.Output);
                Assert.True(File.Exists(service.Executable));
                Assert.True(service.IsRunning);

                // Yes to the uninstall, no to the removal of the software keys.
                var run = program.Run("/uninstall", service, "y\nn\n");
                Assert.Equal(0, run.ExitCode);
                Assert.Contains(">> Service removed successfully.", run.Output);
                Assert.False(service.IsRunning);
                Assert.False(File.Exists(service.Executable));
                Assert.False(File.Exists(Path.Combine(service.Folder, "Extension.dll")));
                Assert.False(File.Exists(Path.Combine(service.Folder, "Extension.dll.old")));
                Assert.Contains("10012", File.ReadAllText(service.StateFile));
            }
        }

        [Fact]
        public void TheUninstallersKeyDeletionRemovesASoftwareKeyOnlyWhenConfirmed()
        {
            using (var manager = new LicenceManagerStandIn(State.Replace("{path}", "").Replace("{ext}", "")))
            {
                var deleter = Program.Bootstrap().GetInstance<CommandPattern.ICommandHandler<ManagerUI.Common.Command.DeleteLicenceCommand>>();
                foreach (var answer in new[] { DialogResult.No, DialogResult.Yes })
                {
                    using (new ModalAnswerer(f => f.GetType().Name.Contains("MessageBox"), f =>
                        f.Controls.OfType<Button>().Single(b => b.Text == answer.ToString()).PerformClick()))
                    {
                        Assert.Equal(answer == DialogResult.Yes, deleter.Handle(new ManagerUI.Common.Command.DeleteLicenceCommand { DongleId = 10012 }));
                    }
                    Assert.Equal(answer == DialogResult.No, File.ReadAllText(manager.StateFile).Contains("10012"));
                }
                Assert.Contains("20345", File.ReadAllText(manager.StateFile));
            }
        }

        [Fact]
        public void TheStarterInstallsTheServiceFromTheServerWhenItIsMissingAndStartsIt()
        {
            using (var service = new ServiceFolder())
            using (var server = new BinariesServer())
            using (var program = new ProgramCopy(server.Url))
            {
                File.Copy(service.Executable, Path.Combine(server.Binaries, "LicenceManager.exe"));
                File.Copy(service.StateFile, Path.Combine(server.Binaries, "state.json"));
                File.Delete(service.Executable);

                // Not installed: it downloads into the current folder (here the service folder) and starts from there.
                var run = program.Run("/start", service, null, false);

                Assert.Equal(0, run.ExitCode);
                Assert.True(File.Exists(service.Executable));
                Assert.True(service.IsRunning);
                Assert.Equal(0, program.Run("/start", service).ExitCode);
            }
        }

        [Fact]
        public void AnUnknownArgumentEndsWithExitCodeTwo()
        {
            using (var service = new ServiceFolder())
            using (var program = new ProgramCopy("http://127.0.0.1:1/Service1.asmx"))
            {
                Assert.Equal(2, program.Run("/bogus", service).ExitCode);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A folder where the licence-manager stand-in is "installed": its executable and its state file,
        /// with a licence folder and an extension folder its state names; the service is stopped at the end.
        /// </summary>
        private sealed class ServiceFolder : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid().ToString("N"));
            public string Executable { get { return Path.Combine(Folder, "LicenceManager.exe"); } }
            public string StateFile { get { return Path.Combine(Folder, "state.json"); } }
            public string Licences { get { return Path.Combine(Folder, "licences"); } }
            public string Extensions { get { return Path.Combine(Folder, "extensions"); } }

            public ServiceFolder()
            {
                Directory.CreateDirectory(Licences);
                Directory.CreateDirectory(Extensions);
                File.Copy(Path.Combine(LicenceManagerStandIn.ProgramFolder, "LicenceManager.exe"), Executable);
                File.WriteAllText(StateFile, State.Replace("{path}", Licences).Replace("{ext}", Path.Combine(Extensions, "Plugin.dll")));
                foreach (var file in new[] { "x.old", "y.pending", "keep.lsn" }) File.WriteAllText(Path.Combine(Licences, file), "");
                foreach (var file in new[] { "Plugin.dll", "a.old", "b.pending", "keep.txt" }) File.WriteAllText(Path.Combine(Extensions, file), "");
            }

            public bool IsRunning
            {
                get
                {
                    var pid = Path.Combine(Folder, "LicenceManager.pid");
                    return File.Exists(pid) && File.Exists("/proc/" + File.ReadAllText(pid).Trim() + "/cmdline")
                        && File.ReadAllText("/proc/" + File.ReadAllText(pid).Trim() + "/cmdline").Contains(Executable);
                }
            }

            public void Dispose()
            {
                var pid = Path.Combine(Folder, "LicenceManager.pid");
                if (IsRunning)
                {
                    var process = Process.GetProcessById(int.Parse(File.ReadAllText(pid).Trim()));
                    process.Kill();
                    Ui.WaitFor(() => !IsRunning);
                }
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>
        /// The licensing web-service stand-in serving GetCommonBinaries from a folder of its own.
        /// </summary>
        private sealed class BinariesServer : IDisposable
        {
            private readonly Process _process;
            public readonly string State = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            public readonly string Binaries = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            public readonly string Url = "http://127.0.0.1:" + FreePort() + "/Service1.asmx";

            public BinariesServer()
            {
                Directory.CreateDirectory(State);
                Directory.CreateDirectory(Binaries);
                _process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --url {1} --state \"{2}\" --binaries \"{3}\"",
                    Path.Combine(LicenceManagerStandIn.ProgramFolder, "LicensingService.exe"), Url, State, Binaries))
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                _process.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                _process.Kill();
                _process.WaitForExit();
                Directory.Delete(State, true);
                Directory.Delete(Binaries, true);
            }
        }

        /// <summary>
        /// The program in a folder of its own, its settings pointing at the stand-ins: the web service's URL,
        /// a pipe name and a REST port of its own (settings.json), and a home folder for its user settings.
        /// </summary>
        private sealed class ProgramCopy : IDisposable
        {
            private readonly string _folder = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));

            public ProgramCopy(string webServiceUrl)
            {
                Directory.CreateDirectory(Path.Combine(_folder, "home"));
                foreach (var file in Directory.GetFiles(LicenceManagerStandIn.ProgramFolder, "*.dll").Concat(new[] {
                    Path.Combine(LicenceManagerStandIn.ProgramFolder, "ManagerUI.exe"), Path.Combine(LicenceManagerStandIn.ProgramFolder, "features.json") }))
                {
                    File.Copy(file, Path.Combine(_folder, Path.GetFileName(file)));
                }
                var config = File.ReadAllText(Path.Combine(LicenceManagerStandIn.ProgramFolder, "ManagerUI.exe.config"))
                    .Replace("http://localhost:55355/Service1.asmx", webServiceUrl)
                    .Replace("<setting name=\"LicenceManagerPipeName\" serializeAs=\"String\">\n        <value>LicenceManager</value>",
                             "<setting name=\"LicenceManagerPipeName\" serializeAs=\"String\">\n        <value>LicenceManager-" + Guid.NewGuid().ToString("N") + "</value>");
                File.WriteAllText(Path.Combine(_folder, "ManagerUI.exe.config"), config);
                File.WriteAllText(Path.Combine(_folder, "settings.json"), "{\"mgrurl\":\"http://127.0.0.1:" + FreePort() + "\"}");
            }

            public sealed class Result
            {
                public int ExitCode;
                public string Output;
            }

            /// <summary>
            /// mono ManagerUI.exe <argument>, with the answers (if any) as its input, which is then closed.
            /// </summary>
            public Result Run(string argument, ServiceFolder service, string answers = null, bool installed = true)
            {
                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(_folder, "ManagerUI.exe") + "\" " + argument)
                {
                    UseShellExecute = false,
                    WorkingDirectory = installed ? _folder : service.Folder,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                start.EnvironmentVariables["LICENCE_MANAGER_EXE"] = installed ? service.Executable : "";
                start.EnvironmentVariables["LICENCE_MANAGER_STATE"] = "";
                start.EnvironmentVariables["HOME"] = Path.Combine(_folder, "home");
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (var process = Process.Start(start))
                {
                    if (answers != null) process.StandardInput.Write(answers);
                    process.StandardInput.Close();
                    var error = process.StandardError.ReadToEndAsync();
                    var output = process.StandardOutput.ReadToEnd();
                    Assert.True(process.WaitForExit(60000), "the run did not end: " + output);
                    return new Result { ExitCode = process.ExitCode, Output = output + error.Result };
                }
            }

            public void Dispose()
            {
                Directory.Delete(_folder, true);
            }
        }
    }
}
