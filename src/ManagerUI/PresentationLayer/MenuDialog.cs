using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;

namespace ManagerUI.PresentationLayer.Options
{
    /// <summary>
    /// Settings: the language of the program, the address of the licence manager's web interface
    /// (settings.json) and the start and stop of its system service.
    /// </summary>
    public partial class MenuDialog : Form
    {
        private readonly ControlSetterRegistrar _setters;
        private readonly ICommandProcessor _command;
        private readonly IQueryProcessor _query;
        private readonly IOutputSink _output;

        public MenuDialog(ControlSetterRegistrar registrar,
                          ICommandProcessor command,
                          IQueryProcessor query,
                          IOutputSink sink,
                          IEnumerable<AppLocale> locales,
                          string execpath)
        {
            _setters = registrar;
            _command = command;
            _query = query;
            _output = sink;

            InitializeComponent();

            var current = query.Process(new GetLocaleQuery());
            localeBox.DisplayMember = "Name";
            foreach (var locale in locales)
            {
                localeBox.Items.Add(locale);
            }
            // When no locale's Code matches the current one, nothing is selected, and accepting
            // then leaves the locale as it is.
            localeBox.SelectedItem = locales.FirstOrDefault(l => l.Code == current);

            pathBox.Text = execpath;
            // Only the port of mgrurl is edited here; a URL without an explicit port shows its
            // scheme's default, such as 80 for http.
            portBox.Text = new Uri(new SettingsFile().load().mgrurl).Port.ToString();
            ShowServiceStatus();
        }

        public void InitializeCustomSetters(IMenuDialogLegend legend)
        {
            _setters.GetValue("acceptButton").SetOnClick(on_accept_click);
            _setters.GetValue("WebServiceButtonStart").SetOnClick((s, e) => RunService(SystemServiceAction.Start));
            _setters.GetValue("WebServiceButtonStop").SetOnClick((s, e) => RunService(SystemServiceAction.Stop));
        }

        private void RunService(SystemServiceAction action)
        {
            try
            {
                _command.Process(new SystemServiceCommand { Action = action });
            }
            catch (Exception ex)
            {
                _output.WriteLine("{0}", ex.Message);
            }
            // Status is read again even after a failure, so the buttons follow the service's
            // actual state.
            ShowServiceStatus();
        }

        /// <summary>
        /// The service's state shows in its buttons: Start while it is stopped, Stop while it runs,
        /// neither when it is not installed.
        /// </summary>
        private void ShowServiceStatus()
        {
            try
            {
                var status = _query.Process(new GetSystemServiceStatusQuery());
                WebServiceButtonStart.Enabled = status.IsInstalled && !status.IsRunning;
                WebServiceButtonStop.Enabled = status.IsInstalled && status.IsRunning;
            }
            catch (Exception ex)
            {
                // When the status query fails, the buttons keep their previous Enabled state.
                _output.WriteLine("{0}", ex.Message);
            }
        }

        private void on_accept_click(object sender, EventArgs e)
        {
            ushort port;
            // Accepts 0 to 65535 only; empty, negative or larger text keeps the dialog open with
            // focus on the port.
            if (!ushort.TryParse(portBox.Text, out port))
            {
                portBox.Focus();
                return;
            }

            // The port is saved before the locale command, so a failing locale change still leaves
            // the new port written.
            new SettingsFile().update(new Settings { mgrport = port });

            var locale = localeBox.SelectedItem as AppLocale;
            if (locale != null)
            {
                _command.Process(new SetLocaleCommand { Locale = locale.Code });
            }

            DialogResult = DialogResult.OK;
        }
    }
}
