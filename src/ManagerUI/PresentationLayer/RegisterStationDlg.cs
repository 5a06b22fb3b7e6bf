using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using TabControlWizardBase;
using WizardDialog.Interface;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Wizard that registers this station with the licensing service: the alias page, then the
    /// result page, where the installer task (GetInstallerInstanceQuery) lists each step's outcome.
    /// </summary>
    public partial class RegisterStationDlg : Form
    {
        private readonly IRegisterStationWizardLegend _legend;
        private readonly IQueryProcessor _query;
        private readonly IWizardNavigate _navigate;
        private readonly IWizardNavigationBarController _bar;
        private BackgroundTask _updater;
        /// <summary>
        /// True only while ShowNext runs, so wizard_Selecting lets that one page change through.
        /// </summary>
        private bool _navigating;
        /// <summary>
        /// Set by any failed step or task error, and never cleared.
        /// </summary>
        private bool _failed;

        public RegisterStationDlg(IRegisterStationWizardLegend legend, IQueryProcessor query)
        {
            _legend = legend;
            _query = query;

            InitializeComponent();

            SetLegend(legend);

            // No previous button: the registration cannot be taken back from the result page.
            _navigate = new TabControlWizardNavigate(wizard);
            _bar = new DefaultNavigationBarController(null, acceptButton, doneButton);
            // Next is on and Finish is off until the task ends.
            _bar.UpdateBar(Bar(WizardNavigationControlStatus.Enabled, WizardNavigationControlStatus.Disabled));
        }

        private void SetLegend(IRegisterStationWizardLegend legend)
        {
            Text = legend.Form;
            Header.Text = legend.Header;
            acceptButton.Text = legend.acceptButton;
            cancelButton.Text = legend.cancelButton;
            doneButton.Text = legend.doneButton;

            AliasLabel.Text = legend.AliasTabLegend.AliasLabel;
            AliasCommentLabel.Text = legend.AliasTabLegend.CommentLabel;
            CheckBoxLabel.Text = legend.AliasTabLegend.CheckBoxLabel;
            AliasFooterLabel.Text = legend.AliasTabLegend.FooterLabel;

            ResultCommentLabel.Text = legend.ResultTabLegend.CommentLabel;
            ResultFooterLabel.Text = legend.ResultTabLegend.FooterDefaultLabel;
        }

        private static IList<IWizardNavigationControlState> Bar(WizardNavigationControlStatus next, WizardNavigationControlStatus finish)
        {
            return new List<IWizardNavigationControlState>
            {
                new WizardNavigationControlState(WizardNavigationControlType.Next, next),
                new WizardNavigationControlState(WizardNavigationControlType.Finish, finish),
            };
        }

        private void wizard_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Pages change through the buttons only, not the tab headers.
            e.Cancel = !_navigating;
        }

        private void CheckBoxLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The default alias is this machine's name.
            if (CheckBoxLabel.Checked) aliasBox.Text = Environment.MachineName;
            // Unchecking keeps the machine name in the box for editing.
            aliasBox.Enabled = !CheckBoxLabel.Checked;
        }

        private void acceptButton_Click(object sender, EventArgs e)
        {
            // A whitespace-only alias counts as empty.
            var alias = aliasBox.Text.Trim();
            if (alias.Length == 0)
            {
                // The page's comment asks for an alias; nothing is sent.
                AliasCommentLabel.ForeColor = Color.Red;
                aliasBox.Focus();
                return;
            }

            _navigating = true;
            _navigate.ShowNext();
            _navigating = false;
            acceptButton.Visible = false;
            doneButton.Visible = true;
            // Both are off while the task runs; Cancel stays usable, and closing the form cancels
            // the task.
            _bar.UpdateBar(Bar(WizardNavigationControlStatus.Disabled, WizardNavigationControlStatus.Disabled));

            try
            {
                // A synchronous throw from the query or from Run goes straight to Finish.
                _updater = _query.Process(new GetInstallerInstanceQuery { Legend = _legend.ApplicationUpdater });
                // Set before Run so reports from the first step reach the list; Post moves each
                // report onto the UI thread.
                _updater.OnUpdate = args => Post(() => ShowStep(args));
                // The continuation runs however the task ends; t.Exception is null unless it
                // faulted.
                _updater.Run(alias).ContinueWith(t => Post(() => Finish(t.Exception)));
            }
            catch (Exception ex)
            {
                Finish(ex);
            }
        }

        /// <summary>
        /// One row per step's outcome, and the task's own text of a failure.
        /// </summary>
        private void ShowStep(BackgroundTaskEventArgs args)
        {
            var result = _legend.ResultTabLegend;
            // Any other event type gives null and is listed by its State text alone.
            var step = args is StationRegisteredEventArgs ? result.StationRegistered
                     : args is PluginBuildEventArgs ? result.PluginCreated
                     : args is PluginInstalledEventArgs ? result.PluginRegistered : null;
            if (step != null) resultBox.Items.Add(step + ": " + (args.Error == null ? result.Done : result.Failure));
            // A failed step adds two rows: its outcome, then the State text.
            if (step == null || args.Error != null) resultBox.Items.Add(args.State);
            _failed |= args.Error != null;
        }

        private void Finish(Exception error)
        {
            // GetBaseException unwraps the task's AggregateException so that the inner error's
            // message is shown.
            if (error != null) resultBox.Items.Add(error.GetBaseException().Message);
            _failed |= error != null;
            ResultFooterLabel.Text = _failed ? _legend.ResultTabLegend.FooterOnFailureLabel : _legend.ResultTabLegend.FooterOnSuccessLabel;
            // After the task ends, Cancel is off and Done closes the dialog with OK.
            cancelButton.Enabled = false;
            _bar.UpdateBar(Bar(WizardNavigationControlStatus.Disabled, WizardNavigationControlStatus.Enabled));
        }

        private void Post(Action action)
        {
            try
            {
                // BeginInvoke throws InvalidOperationException once the handle is gone; the
                // IsDisposed check can race with closing, hence the catch.
                if (!IsDisposed) BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
                // Closed while the task ran.
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_updater != null) _updater.Cancel();
            base.OnFormClosing(e);
        }
    }
}
