/*
 * The main application form, built from injected locale tables, query and command processors, a
 * named form factory and shared application state. The constructor's order matters: designer
 * controls, text setters, locale texts and main view, console, output sinks, worker handlers,
 * startup checks, then it hides the console and puts the owner email and version in the title.
 * Menu handlers open modal dialogs, mostly through the form factory, and send failures to a
 * composite sink that writes to both the console and a message box. Dongle refreshes run a
 * RefreshDonglesCommand on a BackgroundWorker that disables the form until it finishes. An OK from
 * the settings dialog re-reads the locale and rebuilds all texts and the main view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ManagerUI.Common;
using CommandPattern;
using ManagerUI.Common.Query;
using DataContracts;
using DatatypeExtensions;
using ManagerUI.Common.Command;
using ManagerUI.PresentationLayer;
using ManagerUI.PresentationLayer.Main;
using System.ComponentModel;
using CommandPattern.Queries;
using ManagerUI.PresentationLayer.Options;

namespace ManagerUI.PresentationLayer
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared with the main view frame; the Set User Credentials handler replaces its
        /// OwnerCredentials.
        /// </summary>
        private readonly ApplicationState _state;

        /// <summary>
        /// Designer height of the console panel, captured once the console control has been added.
        /// </summary>
        private int _consolePanelHeight;

        private readonly ICommandProcessor _commandProcessor;

        private readonly IQueryProcessor _queryProcessor;

        /// <summary>
        /// Takes a dialog name and returns a builder that makes a Form from one argument object:
        /// the default output, an object array, or null, depending on the dialog.
        /// </summary>
        private readonly IQueryHandler<GetFormFactoryQuery, Func<object, Form>> _getForm;

        /// <summary>
        /// Main form texts of the current locale; replaced by UpdateContents and read by
        /// HideConsole and ShowConsole for the toggle caption.
        /// </summary>
        private IMainFormLegend _legend;

        /// <summary>
        /// Keyed by the code GetLocaleQuery returns, so a code with no entry makes the lookup
        /// throw.
        /// </summary>
        private IDictionary<string, IAppLocaleStringtable> _locales;

        private IAppLocaleStringtable _currentLocale;

        /// <summary>
        /// Maps each IMainFormLegend property to the setter that writes its text into a control;
        /// built once by InitializeSetters and walked by InitializeLegend.
        /// </summary>
        private IDictionary<System.Reflection.PropertyInfo, ITextSetter> _reg;

        /// <summary>
        /// Console only; handed to dialogs that take an output.
        /// </summary>
        private readonly IOutputSink _defaultOutput;

        /// <summary>
        /// Console plus message box, for messages the user should see even with the console hidden.
        /// </summary>
        private readonly IOutputSink _compositeOutput;

        /// <summary>
        /// Starts true so that the HideConsole call in the constructor really hides the panel and
        /// sets the caption.
        /// </summary>
        private bool _consoleShown = true;

        private readonly bool _isDebug;

        /// <summary>
        /// The only worker for background refreshes; the IsBusy check in refresh stops it being
        /// started twice.
        /// </summary>
        private BackgroundWorker _worker = new BackgroundWorker();

        public MainWindow(
            IDictionary<string, IAppLocaleStringtable> locales,
            IQueryProcessor queryProcessor,
            ICommandProcessor commandProcessor,
            IQueryHandler<GetFormFactoryQuery, Func<object, Form>> getForm,
            ApplicationState state,
            DataContracts.IOwnerCredentials ownerCred,
            bool debug = false)
        {
            _isDebug = debug;

            _locales = locales;

            _commandProcessor = commandProcessor;

            _queryProcessor = queryProcessor;

            _getForm = getForm;

            _state = state;

            // Designer controls must exist before setters refer to them and before the console
            // panel is filled.
            InitializeComponent();

            // Must run before UpdateContents, because InitializeLegend looks every property up in
            // _reg.
            InitializeSetters();

            UpdateContents();

            InitializeConsole();

            // InitializeConsole made the ConsoleControl the first child of console_panel, which is
            // why Controls[0] can be cast here and below.
            _defaultOutput = (ConsoleControl)this.console_panel.Controls[0];

            _compositeOutput = new CompositeSink
            {
                OutputList = new List<IOutputSink>
                {
                    (ConsoleControl)this.console_panel.Controls[0],
                    new MessageBoxOutput()
                }
            };

            // Hooked before anything can start the worker; MainViewFrame already holds a reference
            // to it.
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

            // Runs after the sinks exist because every startup failure is written to
            // _compositeOutput.
            Startup();

            // With _consoleShown still true, this hides the panel and sets the caption to
            // ConsoleButtonShow.
            HideConsole();

            // The title becomes email, designer title and short version, separated by spaces; any
            // exception is swallowed and leaves the title as far as it was built.
            try
            {
                if (ownerCred.Email != null)
                {
                    this.Text = ownerCred.Email + " " + this.Text;
                }
                string version = AssemblyExt.GetShortVersionInfo(System.Reflection.Assembly.GetExecutingAssembly());
                this.Text = this.Text + " " + version;
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Called by the constructor and after the settings dialog returns OK; it re-queries the
        /// locale code each time, so a changed language takes effect.
        /// </summary>
        private void UpdateContents()
        {
            var currentLocaleCode = _queryProcessor.Process(new GetLocaleQuery());

            _currentLocale = _locales[currentLocaleCode];

            _legend = _currentLocale.MainForm;

            InitializeLegend();

            // Replaces the main view frame with a new one built for the current locale.
            InitializeMainView();
        }

        private void InitializeConsole()
        {
            var console = new ConsoleControl(_queryProcessor)
            {
                Dock = DockStyle.Fill
            };

            this.console_panel.Controls.Add(console);

            _consolePanelHeight = this.console_panel.Height;

            this.hideConsoleButton.Click += hideConsoleButton_Click;
        }

        private void InitializeMainView()
        {
            var registrar = new ControlSetterRegistrar();

            var frameLegend = _locales[_queryProcessor.Process(new GetLocaleQuery())].MainViewControl;

            var mainView = new MainViewFrame(frameLegend,_state, _worker, _getForm,_queryProcessor);

            // Binds the registrar to the frame's legend properties before PopulateWith writes the
            // texts.
            registrar.InitializeWith<IMainViewControlLegend>(mainView);

            registrar.PopulateWith(frameLegend);

            mainView.Dock = DockStyle.Fill;

            this.view_panel.Controls.Clear();

            this.view_panel.Controls.Add(mainView);

        }

        private void InitializeSetters()
        {

            // First throws if the interface has no property of the given name, so renaming one in
            // IMainFormLegend breaks construction.
            var properties = typeof(IMainFormLegend).GetPublicProperties();

            // Both console entries target the same button; each ConditionalSetter reads
            // _consoleShown and takes a specification (!r for Show, r for Hide), so which caption
            // is applied depends on the console state at the time.
            _reg = new Dictionary<System.Reflection.PropertyInfo, ITextSetter>
            {
                { properties.First(o => o.Name == "Form"), new ControlSetter(this) },

                { properties.First(o => o.Name == "ConsoleButtonShow"),
                    new ConditionalSetter(() => _consoleShown, new Specification<bool>(r => !r), new ControlSetter(this.hideConsoleButton )) },
                    
                { properties.First(o => o.Name == "ConsoleButtonHide"),
                    new ConditionalSetter(() => _consoleShown,new Specification<bool>(r => r), new ControlSetter(this.hideConsoleButton )) },

                { properties.First(o => o.Name == "RefreshButton"), new ControlSetter(this.RefreshButton) },

                { properties.First(o => o.Name == "MenuItem_Tools"), new ToolStripItemSetter(this.MenuItem_Tools) },

                { properties.First(o => o.Name == "Tools_ManageStation"), new ToolStripItemSetter(this.Tools_ManageStation) },

                { properties.First(o => o.Name == "Tools_RegisterUser"), new ToolStripItemSetter(this.Tools_RegisterUser) },

                { properties.First(o => o.Name == "Tools_InitUser"), new ToolStripItemSetter(this.Tools_InitUser) },

                { properties.First(o => o.Name == "Tools_Settings"), new ToolStripItemSetter(this.Tools_Settings) },

                { properties.First(o => o.Name == "Tools_ManageLicences"), new ToolStripItemSetter(this.Tools_ManageLicences) },

                { properties.First(o => o.Name == "MenuItem_Help"), new ToolStripItemSetter(this.MenuItem_Help) },

                { properties.First(o => o.Name == "Help_AppInfo"), new ToolStripItemSetter(this.Help_AppInfo) },

                { properties.First(o => o.Name == "Tools_HwDongle"), new ToolStripItemSetter( this.Tools_HwDongle) },

                { properties.First(o => o.Name == "Tools_HwActivate"), new ToolStripItemSetter( this.Tools_HwActivate) },

                { properties.First(o => o.Name == "Tools_HwBurnFile"), new ToolStripItemSetter( this.Tools_HwBurnFile) },

                { properties.First(o => o.Name == "Tools_HwSaveFile"), new ToolStripItemSetter( this.Tools_HwSaveFile) },

                { properties.First(o => o.Name == "Tools_SendCodeWord"), new ToolStripItemSetter( this.Tools_SendCodeWord) }

            };

        }

        /// <summary>
        /// Walks every public IMainFormLegend property, skips those without a setter and writes the
        /// value from _legend; each value is cast to string, so legend properties used here must be
        /// strings.
        /// </summary>
        public void InitializeLegend()
        {
            foreach (var p in (typeof(IMainFormLegend)).GetPublicProperties())
            {
                if (_reg.ContainsKey(p))
                {
                    _reg[p].Set((string)p.GetValue(_legend, null));
                }
            }
        }

        /// <summary>
        /// Every step has its own try, so one failure is reported and the later steps still run.
        /// </summary>
        private void Startup()
        {

            try
            {


                var machineId = _queryProcessor.Process(new GetMachineIdQuery());

            }
            catch (Exception e)
            {
                _compositeOutput.WriteLine(e.Message);
            }

            try
            {
                // Forced dongle refresh run directly on the calling thread, not through the
                // worker.
                var ret = _commandProcessor.Process(new RefreshDonglesCommand { ForceUpdate = true });

            }
            catch (Exception e)
            {
                _compositeOutput.WriteLine(e.Message);

            }
            GetLicenceManagerStatusQueryResult serviceStatus;

            try
            {
                serviceStatus = _queryProcessor.Process(new GetLicenceManagerStatusQuery());

            }
            catch (Exception e)
            {
                _compositeOutput.WriteLine(e.Message);

                // A failed status query counts as 0, which is below the threshold and so takes the
                // else branch.
                serviceStatus = new GetLicenceManagerStatusQueryResult
                {
                    LicenceManagerStatus = 0
                };

            }

            // Example: status 0 skips the registration check and enables only Manage Station; with
            // 8 or more, a registered station enables only Manage Licences, and a failed check
            // falls back to the unregistered state.
            if ((int)serviceStatus.LicenceManagerStatus >= 8)
            {
                try
                {
                    if (IsStationRegistered())
                    {
                        Tools_ManageLicences.Enabled = true;
                        Tools_ManageStation.Enabled = false;

                    }
                    else
                    {
                        Tools_ManageLicences.Enabled = false;
                        Tools_ManageStation.Enabled = true;

                    }
                }
                catch (Exception)
                {
                    _compositeOutput.WriteLine("Не удалось проверить регистрацию станции. Проверьте доступ в интернет.");
                    Tools_ManageLicences.Enabled = false;
                    Tools_ManageStation.Enabled = true;
                }
            }
            else
            {
                Tools_ManageLicences.Enabled = false;
                Tools_ManageStation.Enabled = true;

            }


        }

        /// <summary>
        /// A null factory returns silently; the dialog is disposed after it closes; errors from
        /// building or showing it go to the composite sink.
        /// </summary>
        private void TryShowDialog(Func<object, Form> factory, object args)
        {
            try
            {

                if (factory == null)
                {
                    return;
                }

                using (var dialog = factory.Invoke(args))
                {
                    dialog.ShowDialog();
                }

            }
            catch (Exception e)
            {
                _compositeOutput.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Runs once DoWork has finished: an error is shown, otherwise a non-forced
        /// RefreshDonglesCommand follows; in both cases the form is re-enabled and the wait cursor
        /// cleared, undoing DoWork.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var error = e.Error;

            if (error != null)
            {
                ShowMessage(error.Message);
            }
            else
            {
                try
                {
                    _commandProcessor.Process(new RefreshDonglesCommand { ForceUpdate = false });
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message);
                }
            }

            new ThreadedSetter(this).SetEnabled(true);

            new ThreadedSetter(this).SetUseWaitCursor(false);
        }

        /// <summary>
        /// Runs on the worker thread, so form state changes go through ThreadedSetter; the argument
        /// must be an ICommand, and an exception here arrives as e.Error in the completed handler.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {

            new ThreadedSetter(this).SetEnabled(false);

            new ThreadedSetter(this).SetUseWaitCursor(true);

            _commandProcessor.Process((ICommand)e.Argument);

        }

        /// <summary>
        /// Uses Write, not WriteLine, unlike the startup messages.
        /// </summary>
        private void ShowMessage(string message)
        {
            _compositeOutput.Write(message);
        }

        private void hideConsoleButton_Click(object sender, EventArgs e)
        {
            if (_consoleShown)
            {
                HideConsole();
                return;
            }

            ShowConsole();
        }

        /// <summary>
        /// The guard makes repeated calls do nothing; ShowConsole mirrors it.
        /// </summary>
        private void HideConsole()
        {
            if (_consoleShown)
            {
                this.console_panel.Hide();

                _consoleShown = false;

                this.hideConsoleButton.Text = _legend.ConsoleButtonShow;
            }
        }

        private void ShowConsole()
        {
            if (!_consoleShown)
            {
                this.console_panel.Show();
                _consoleShown = true;
                this.hideConsoleButton.Text = _legend.ConsoleButtonHide;
            }
        }

        private void registerUserToolStripMenuItem_Click_2(object sender, EventArgs e)
        {
            try
            {
                // The register-user dialog is built with the console-only output as its argument.
                using (var dialog = _getForm.Handle("RegisterUserDialog").Invoke(_defaultOutput))
                {
                    dialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                _compositeOutput.Write(ex.Message);
            }
        }

        /// <summary>
        /// Needs owner credentials; if the query returns null nothing opens, otherwise the session
        /// is authenticated before the wizard opens with the locale's texts.
        /// </summary>
        private void registerStationToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

            try
            {

                var ownerCred = _queryProcessor.Process(new GetOwnerCredentialsQuery());

                if (ownerCred == null)
                {
                    return;
                }


                _queryProcessor.Process(new AuthenticateSessionQuery { UserCredentials = ownerCred });

                using (var dialog = new RegisterStationDlg(_currentLocale.RegisterStationWizard, _queryProcessor))
                {
                    dialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                _compositeOutput.Write(ex.Message);
            }
        }

        private void setUserCredentialsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // ForceRecheck asks for credentials again even if some are held.
            _state.OwnerCredentials = _queryProcessor.Process(new AskForCredentialsQuery { ForceRecheck = true });
        }

        /// <summary>
        /// Starts from the given credentials or new ones with a zeroed 32-byte hash, lets the login
        /// dialog fill them, and returns them only on OK with a non-empty email and a hash that is
        /// non-null and no longer the zeroed array; otherwise null.
        /// </summary>
        private DataContracts.IOwnerCredentials ShowLoginDialog(IOwnerCredentials creds = null)
        {

            try
            {

                var credentials = creds ?? new DataContracts.OwnerCredentials() { PasswordHash = new byte[32] };

                using (var dialog = _getForm.Handle("LoginDialog").Invoke(new object[] { credentials, _defaultOutput }))
                {

                    if (dialog.ShowDialog() == DialogResult.OK && credentials.Email.NotEmpty() && credentials.PasswordHash != null &&
                        !credentials.PasswordHash.SequenceEqual(new byte[32]))
                    {
                        return credentials;

                    }
                }
            }
            catch (Exception ex)
            {
                _compositeOutput.Write(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Starts a forced refresh in the background and returns at once; results arrive through
        /// the completed handler.
        /// </summary>
        private void refresh()
        {
            // A refresh asked for while the worker is still busy is not started again.
            if (_worker.IsBusy) return;
            // ElmUpdate is set only when preset credentials can be read.
            if (_queryProcessor.Process(new ReadPreSetCredentialsQuery()) == null)
            {
                _worker.RunWorkerAsync(new RefreshDonglesCommand { ForceUpdate = true, ElmUpdate = false });
            }
            else
            {
                _worker.RunWorkerAsync(new RefreshDonglesCommand { ForceUpdate = true, ElmUpdate = true });
            }
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            refresh();
        }

        private bool IsStationRegistered()
        {
            return _queryProcessor.Process(new CheckWorkstationQuery()).IsRegistered;
        }

        private void manageLicencesToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                var ownerCred = _queryProcessor.Process(new GetOwnerCredentialsQuery());

                if (ownerCred == null)
                {
                    return;
                }

                _queryProcessor.Process(new AuthenticateSessionQuery { UserCredentials = ownerCred });

                // The frame gets the locale texts, owner credentials, both processors and the
                // console output; the host form takes its width.
                var ctl = new ManageLicencesFrame(_currentLocale.ManageLicencesControl, ownerCred, _queryProcessor, _commandProcessor, _defaultOutput);

                using (var dialog = new HostForm(ctl, _currentLocale.ManageLicencesControl))
                {
                    dialog.Width = ctl.Width;
                    dialog.ShowDialog();
                    // Runs after the dialog closes, so licence changes show without a manual
                    // refresh.
                    refresh();
                }

            }
            catch (Exception ex)
            {
                _compositeOutput.Write(ex.Message);
            }
        }

        /// <summary>
        /// Tries up to five times to read the service executable path, restarting the system
        /// service after each failure. Example: two failures then success gives two restarts and
        /// ends with attempts at 3; five failures leave execpath null and the dialog still opens.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string execpath = null;
            int attempts = 5;

            do
            {
                try
                {
                    execpath = _queryProcessor.Process(new GetServiceExecutablePathQuery());
                }
                catch (Exception ex)
                {
                    var msg = ex.Message;

                    _commandProcessor.Process(new SystemServiceCommand { Action = SystemServiceAction.Restart });

                    attempts--;

                    continue;
                }

                break;

            } while (attempts > 0);

            var registrar = new ControlSetterRegistrar();

            var currentMenuLegend = _currentLocale.MenuDialog;

            // Every known locale is offered in the dialog.
            var appLocales = _locales.Select(o => o.Value.Locale);

            using (var dialog = new MenuDialog(registrar, _commandProcessor, _queryProcessor, _defaultOutput, appLocales, execpath))
            {
                // Order: bind the registrar to the legend interface, add the dialog's own setters,
                // then write the texts.
                registrar.InitializeWith<IMenuDialogLegend>(dialog);

                dialog.InitializeCustomSetters(currentMenuLegend);

                registrar.PopulateWith(currentMenuLegend);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Rebuilds texts and main view, since the locale may have changed.
                    UpdateContents();
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TryShowDialog(_getForm.Handle("AppInfoDialog"), null);
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {

        }

        private void Tools_BurnDongle_Click(object sender, EventArgs e)
        {
            TryShowDialog(_getForm.Handle("ActivateAndBurnDongle"), null);
        }

        private void Tools_UpdateDongle_Click(object sender, EventArgs e)
        {
            TryShowDialog(_getForm.Handle("UpdateDongle"), null);
        }

        /// <summary>
        /// The refresh runs once the dialog closes, whatever its outcome; the burn and save
        /// handlers do the same.
        /// </summary>
        private void Tools_HwActivate_Click(object sender, EventArgs e)
        {
            TryShowDialog(_getForm.Handle("HwActivateDialog"), null);
            this.refresh();
        }

        private void Tools_HwBurnFile_Click(object sender, EventArgs e)
        {
            TryShowDialog(_getForm.Handle("HwBurnFileDialog"), null);
            this.refresh();
        }

        private void Tools_HwSaveFile_Click(object sender, EventArgs e)
        {
            TryShowDialog(_getForm.Handle("HwSaveFileDialog"), null);
            this.refresh();
        }

        /// <summary>
        /// Unlike the hardware dongle handlers, no refresh follows this dialog.
        /// </summary>
        private void Tools_SendCodeword_Click(object sender, EventArgs e)
        {
            TryShowDialog(_getForm.Handle("SendCodewordDialog"), null);

        }
    }

}
