using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace ManagerUI.Tests
{
    /// <summary>
    /// Runs the licence-manager stand-in (stubs/LicenceManager) on loopback with its own state file,
    /// and points the program's settings.json at it.
    /// </summary>
    public sealed class LicenceManagerStandIn : IDisposable
    {
        public static readonly string ProgramFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);

        private readonly Process _process;
        public readonly string StateFile = Path.GetTempFileName();

        /// <param name="state">The stand-in's state; the pipe is the one the program's settings name by default.</param>
        public LicenceManagerStandIn(string state)
        {
            File.WriteAllText(StateFile, state);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            File.WriteAllText(Path.Combine(ProgramFolder, "settings.json"), "{\"mgrurl\":\"http://127.0.0.1:" + port + "\"}");
            _process = Process.Start(new ProcessStartInfo("mono",
                string.Format("\"{0}\" --state \"{1}\" --pipe {2} --url http://127.0.0.1:{3}/",
                    Path.Combine(ProgramFolder, "LicenceManager.exe"), StateFile, "LicenceManager", port))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            _process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            if (_process.HasExited) throw new InvalidOperationException(_process.StandardError.ReadToEnd());
            _process.Kill();
            _process.WaitForExit();
            File.Delete(StateFile);
            File.Delete(Path.Combine(ProgramFolder, "settings.json"));
        }
    }

    /// <summary>
    /// Runs the licensing web-service stand-in (stubs/LicensingService) on loopback with a fresh
    /// state folder; the program's Service1 is pointed at it.
    /// </summary>
    public sealed class LicensingServiceStandIn : IDisposable
    {
        private readonly Process _process;
        public readonly string StateFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly string Url;

        public LicensingServiceStandIn()
        {
            Directory.CreateDirectory(StateFolder);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/Service1.asmx";
            listener.Stop();

            _process = Process.Start(new ProcessStartInfo("mono",
                string.Format("\"{0}\" --url {1} --state \"{2}\"", Path.Combine(LicenceManagerStandIn.ProgramFolder, "LicensingService.exe"), Url, StateFolder))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            _process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// The last codeword the stand-in "mailed" to the address.
        /// </summary>
        public string Codeword(string email)
        {
            return File.ReadAllLines(Path.Combine(StateFolder, "mail.log"))
                .Where(l => l.Contains("\tto=" + email + "\t")).Last().Split(new[] { "codeword=" }, StringSplitOptions.None)[1].Trim();
        }

        /// <summary>
        /// The program's container with its web-service proxy pointed at the stand-in.
        /// </summary>
        public SimpleInjector.Container Bootstrap()
        {
            var container = Program.Bootstrap();
            container.GetInstance<WebServiceClient.WebReference.Service1>().Url = Url;
            return container;
        }

        public void Dispose()
        {
            if (_process.HasExited) throw new InvalidOperationException(_process.StandardError.ReadToEnd());
            _process.Kill();
            _process.WaitForExit();
            Directory.Delete(StateFolder, true);
        }
    }

    /// <summary>
    /// Writes context.json beside the program for one test.
    /// </summary>
    public sealed class ContextJson : IDisposable
    {
        private static readonly string File_ = Path.Combine(LicenceManagerStandIn.ProgramFolder, "context.json");

        public ContextJson(string json)
        {
            File.WriteAllText(File_, json);
        }

        public void Dispose()
        {
            File.Delete(File_);
        }
    }

    /// <summary>
    /// Closes the message boxes the program opens and keeps their texts.
    /// </summary>
    public sealed class MessageBoxCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer _timer = new Timer { Interval = 50 };

        public MessageBoxCloser()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    Texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + " " + Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }

        private static T Field<T>(object o, string name)
        {
            var f = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return f == null ? default(T) : (T)f.GetValue(o);
        }
    }

    /// <summary>
    /// Answers each modal window that matches, once, when it opens.
    /// </summary>
    public sealed class ModalAnswerer : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };

        public ModalAnswerer(Func<Form, bool> matches, Action<Form> answer)
        {
            var answered = new HashSet<Form>();
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && matches(f) && answered.Add(f)).ToList())
                {
                    answer(form);
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    public static class Ui
    {
        /// <summary>
        /// A designer field of a form or control.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or ten seconds have passed.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }
    }
}
